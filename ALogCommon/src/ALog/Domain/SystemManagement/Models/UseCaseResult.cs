/*
 * Models the outcome of a use case as a tree of results and builds that tree from a sequence of
 * steps. UseCaseBuilder wraps each step in a delegate. Running the delegate adds a sub-result to
 * the builder's shared list: AllGreen, Red, or one carried by a UseCaseResultException.
 * Continuable steps return whether later steps should run, while a failing uncontinuable step
 * throws a UseCaseResultException holding a Red result of everything gathered so far.
 * ToUseCaseResult then rolls the sub-results up into AllGreen, Red or Yellow, and each
 * UseCaseResult writes log entries when it is constructed.
 */
using ALog.Domain.Common;
using ALog.Domain.Common.Resources;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace ALog.Domain.SystemManagement.Models
{
    /// <summary>
    /// ユースケースの実行結果を表します。
    /// </summary>
    [DataContract, Serializable]
    public class UseCaseResult
    {
        /// <summary>
        /// 例外もしくは、サブ結果をもとにUseCaseResultインスタンスを初期化します。
        /// 例外がnull以外のときは、サービス例外の生成と出力を行います。
        /// </summary>
        /// <param name="type">結果のタイプ。</param>
        /// <param name="msg">説明。</param>
        /// <param name="ex">事象となった例外。</param>
        public UseCaseResult(UseCaseResultType type, AppText msg, Exception ex = null)
        {
            // The list starts empty, so SubResults is non-null unless the other constructor is
            // given null.
            SubResults = new List<UseCaseResult>();

            Type = type;
            message = msg;
            // msg must not be null, because Message is taken from its ToString here.
            Message = message.ToString();

            if (ex != null)
            {
                // ALog exceptions are kept as they are; any other exception is wrapped in an
                // ALogSystemException under one fixed message ID.
                if (ex is ALogException)
                {
                    alogEx = (ALogException)ex;
                }
                else
                {
                    alogEx = new ALogSystemException(MessageID.SupervisorPanelUseCaseUnknownException, ex);
                }
            }

            var logger = InternalLog.GetLogger();
            // Every construction logs an Info line through ToString, and one with an exception
            // also logs it under its message ID, so building results has logging side effects.
            logger.Info("{0}", this);
            if (alogEx != null)
            {
                logger.LogMessage(alogEx.ID, alogEx, alogEx.Content.Args);
            }
        }

        public UseCaseResult(UseCaseResultType type, AppText msg, List<UseCaseResult> subResults)
            : this(type, msg)
        {
            // The main constructor has already run and logged by this point. The given list
            // replaces the empty one and is held by reference, so entries added to it later also
            // appear in this result's SubResults.
            SubResults = subResults;
        }

        /// <summary>
        /// This is set only by the constructor and kept in memory; Error builds a new ALogMessage
        /// from it each time it is read.
        /// </summary>
        ALogException alogEx = null;

        /// <summary>
        /// 結果の種類を取得します。
        /// </summary>
        [DataMember]
        public UseCaseResultType Type { get; private set; }
        /// <summary>
        /// メッセージからなる説明を取得します。
        /// </summary>
        [IgnoreDataMember, NonSerialized] AppText message;

        /// <summary>
        /// メッセージからなる説明を取得します。
        /// </summary>
        [DataMember]
        public string Message { get; private set; }
        
        /// <summary>
        /// エラー情報を取得します。
        /// このプロパティのセットアップには、コンストラクタの要素が利用されます。
        /// エラー情報がない場合は、nullが返されます。
        /// </summary>
        [DataMember]
        public ALogMessage Error => alogEx.NullCond(aex => new ALogMessage(aex));

        /// <summary>
        /// このインスタンスの結果の母体となった結果を取得します。
        /// </summary>
        [DataMember]
        public List<UseCaseResult> SubResults { get; private set; }

        public override string ToString()
        {
            // After deserialization, message is null and the text is rebuilt from the serialized
            // Message. The label comes from the type's DisplayNameAttribute, so each
            // UseCaseResultType value needs one.
            return $"{message ?? new AppText(Message)}: {Type.GetAttribute<DisplayNameAttribute>().NameText}";
        }
    }

    /// <summary>
    /// ユースケースを組み立てるビルダー。
    /// </summary>
    public class UseCaseBuilder
    {
        /// <summary>
        /// Every delegate this builder creates writes to this one list, in the order the delegates
        /// run; nothing removes entries.
        /// </summary>
        List<UseCaseResult> subResults;
        AppText name;

        /// <summary>
        /// UseCaseBuilderクラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="name">ユースケースの名前。</param>
        public UseCaseBuilder(AppText name)
        {
            this.name = name;
            subResults = new List<UseCaseResult>();
            // The start is logged as soon as the builder is created, before any step runs.
            InternalLog.GetLogger().Info("Start: {0}", this.name);
        }

        /// <summary>
        /// 途中で失敗しても継続可能なユースケースのブロックを作成します。
        /// </summary>
        /// <param name="useCaseName">ユースケースブロックの名前。</param>
        /// <param name="useCaseAction">実行要素。</param>
        /// <param name="throwsUseCaseException">
        /// 例外が発生した際に、ALogUseCaseExceptionをユースケースの失敗としてハンドルする場合はfalse、再スローする場合はtrue、
        /// </param>
        public Func<bool> CreateContinuableUseCaseFunc(AppText useCaseName, Action useCaseAction, bool throwsUseCaseException = false)
        {
            // The step runs only when the returned Func is invoked. Each invocation runs it again
            // and adds another sub-result.
            return () => RunContinuableUseCase(useCaseName, useCaseAction, throwsUseCaseException);
        }

        /// <summary>
        /// 途中で失敗しても継続可能なユースケースの要素を作成します。
        /// </summary>
        /// <param name="useCaseName">ユースケースブロックの名前。</param>
        /// <param name="useCaseAction">実行要素。</param>
        /// <param name="throwsUseCaseException">
        /// 例外が発生した際に、ALogUseCaseExceptionをユースケースの失敗としてハンドルする場合はfalse、再スローする場合はtrue、
        /// </param>
        public Action CreateContinuableUseCase(AppText useCaseName, Action useCaseAction, bool throwsUseCaseException = false)
        {
            // This is the same as the Func form, except the continue flag is discarded.
            return () => RunContinuableUseCase(useCaseName, useCaseAction, throwsUseCaseException);
        }
        /// <summary>
        /// 途中で失敗しても継続可能なユースケースを実行します。
        /// </summary>
        /// <param name="useCaseName">ユースケースブロックの名前。</param>
        /// <param name="useCaseAction">実行要素。</param>
        /// <param name="throwsUseCaseException">
        /// 例外が発生した際に、ALogUseCaseExceptionをユースケースの失敗としてハンドルする場合はfalse、再スローする場合はtrue、
        /// </param>
        /// <returns>追加的なユースケースの実行ができるかどうか。</returns>
        bool RunContinuableUseCase(AppText useCaseName, Action useCaseAction, bool throwsUseCaseException = false)
        {
            // On success, an AllGreen result named after the step is added and true is returned.
            try
            {
                useCaseAction();
                AddSuccessfulResult(useCaseName);
                return true;
            }
            catch (UseCaseResultException e)
            {
                // A UseCaseResultException, such as one thrown by an uncontinuable step inside
                // this action, adds its carried result instead of a new Red one.
                AddSubResult(e.Result);
                return false;
            }
            catch (Exception e)
            {
                // An ALogUseCaseException is rethrown only when throwsUseCaseException is true,
                // and then no sub-result is recorded; every other exception becomes a Red result
                // holding it.
                if (throwsUseCaseException && e is ALogUseCaseException)
                {
                    throw;
                }
                AddErrorResult(useCaseName, e);
                return false;
            }
        }


        /// <summary>
        /// 途中で失敗しても継続可能なユースケースのブロックを作成します。
        /// </summary>
        /// <param name="useCaseName">ユースケースブロックの名前。</param>
        /// <param name="useCaseFunc">
        /// 実行結果を返す、実行要素。
        /// 例外が発生しなかった場合でも、メソッド内部に失敗したユースケースが存在した場合は、<see cref="UseCaseResult"/>を返するユースケースを作成してください。
        /// その場合、<see cref="UseCaseResult"/>のTypeはUseCaseResultType.Redにしてください。
        /// ない場合はnullを返してください。
        /// </param>
        /// <param name="throwsUseCaseException">
        /// 発生した<see cref="ALogUseCaseException"/>を再スローした場合、メソッド呼び出し時点で評価が中断するためfalseになります。
        /// <see cref="ALogUseCaseException"/>をユースケースの失敗としてこのスコープの中でハンドルする場合はfalse、再スローする場合はtrueを指定してください。
        /// </param>
        public Func<bool> CreateContinuableUseCaseFunc(AppText useCaseName, Func<UseCaseResult> useCaseFunc, bool throwsUseCaseException = false)
        {
            return () => RunContinuableUseCase(useCaseName, useCaseFunc, throwsUseCaseException);
        }

        /// <summary>
        /// 途中で失敗しても継続可能なユースケースのブロックを作成します。
        /// </summary>
        /// <param name="useCaseName">ユースケースブロックの名前。</param>
        /// <param name="useCaseFunc">
        /// 実行結果を返す、実行要素。
        /// 例外が発生しなかった場合でも、メソッド内部に失敗したユースケースが存在した場合は、<see cref="UseCaseResult"/>を返するユースケースを作成してください。
        /// その場合、<see cref="UseCaseResult"/>のTypeはUseCaseResultType.Redにしてください。
        /// ない場合はnullを返してください。
        /// </param>
        /// <param name="throwsUseCaseException">
        /// 発生した<see cref="ALogUseCaseException"/>を再スローした場合、メソッド呼び出し時点で評価が中断するためfalseになります。
        /// <see cref="ALogUseCaseException"/>をユースケースの失敗としてこのスコープの中でハンドルする場合はfalse、再スローする場合はtrueを指定してください。
        /// </param>
        public Action CreateContinuableUseCase(AppText useCaseName, Func<UseCaseResult> useCaseFunc, bool throwsUseCaseException = false)
        {
            return () => RunContinuableUseCase(useCaseName, useCaseFunc, throwsUseCaseException);
        }

        /// <summary>
        /// 途中で失敗しても継続可能なユースケースを実行します。
        /// </summary>
        /// <param name="useCaseName">ユースケースブロックの名前。</param>
        /// <param name="useCaseFunc">
        /// 実行結果を返す、実行要素。
        /// 例外が発生しなかった場合でも、メソッド内部に失敗したユースケースが存在した場合は、<see cref="UseCaseResult"/>を返するユースケースを作成してください。
        /// その場合、<see cref="UseCaseResult"/>のTypeはUseCaseResultType.Redにしてください。
        /// ない場合はnullを返してください。
        /// </param>
        /// <param name="throwsUseCaseException">
        /// 発生した<see cref="ALogUseCaseException"/>を再スローした場合、メソッド呼び出し時点で評価が中断するためfalseになります。
        /// <see cref="ALogUseCaseException"/>をユースケースの失敗としてこのスコープの中でハンドルする場合はfalse、再スローする場合はtrueを指定してください。
        /// </param>
        /// <returns>追加的なユースケースの実行ができるかどうか。</returns>
        bool RunContinuableUseCase(AppText useCaseName, Func<UseCaseResult> useCaseFunc, bool throwsUseCaseException = false)
        {
            try
            {
                // Unlike the Action form, success records nothing when the function returns null.
                // A returned result is added as it is, even if Red, and true is still returned.
                var result = useCaseFunc();
                if (result != null)
                {
                    AddSubResult(result);
                }
                return true;
            }
            catch (UseCaseResultException e)
            {
                AddSubResult(e.Result);
                return false;
            }
            catch (Exception e)
            {
                if (throwsUseCaseException && e is ALogUseCaseException)
                {
                    throw;
                }
                AddErrorResult(useCaseName, e);
                return false;
            }
        }

        /// <summary>
        /// 途中で失敗したら実行しても無駄なユースケースのブロックを作成します。
        /// </summary>
        /// <param name="useCaseName">ユースケースブロックの名前。</param>
        /// <param name="useCaseAction">実行要素。</param>
        /// <remarks>
        /// このメソッドで作成したブロックは、途中で例外が発生すると<see cref="UseCaseResultException"/>を再スローします。
        /// </remarks>
        public Action CreateUncontinuableUseCase(AppText useCaseName, Action useCaseAction)
        {
            return () => RunUncontinuableUseCase(useCaseName, useCaseAction);
        }

        /// <summary>
        /// 途中で失敗したら実行しても無駄なユースケースを実行します。
        /// </summary>
        /// <param name="useCaseName">ユースケースブロックの名前。</param>
        /// <param name="useCaseAction">実行要素。</param>
        void RunUncontinuableUseCase(AppText useCaseName, Action useCaseAction)
        {
            // A failure here stops the sequence by throwing, so the steps after it do not run.
            try
            {
                useCaseAction();
                AddSuccessfulResult(useCaseName);
                return;
            }
            catch (ALogUseCaseException)
            {
                // An ALogUseCaseException always propagates unchanged and leaves no sub-result.
                throw;
            }
            catch (UseCaseResultException e)
            {
                AddSubResult(e.Result);
            }
            catch (Exception e)
            {
                AddErrorResult(useCaseName, e);
            }

            // This is reached only on failure. For example, after two successful steps and this
            // failure, the thrown result holds three sub-results: green, green and red.
            var result = ToRedUseCaseResult();
            throw new UseCaseResultException(result);
        }

        /// <summary>
        /// このビルダーで組み立てたユースケースの結果を作成します。
        /// 結果は、サブ結果によって以下のように決定されます。
        /// サブ結果がすべて <see cref="UseCaseResultType.AllGreen"/> ： 全て正常 の場合
        /// サブ結果がすべて <see cref="UseCaseResultType.Red"/> ： 失敗 の場合
        /// 上記のどちらでもない場合は、<see cref="UseCaseResultType.Yellow"/> ： 部分的成功
        /// </summary>
        public UseCaseResult ToUseCaseResult()
        {
            // All() is true for an empty list, so a builder with no sub-results reports AllGreen.
            // Any mix, or any sub-result of another type such as Yellow, gives Yellow; for
            // example, [AllGreen, Red] gives Yellow and [Red, Red] gives Red.
            if (subResults.All(sr => sr.Type == UseCaseResultType.AllGreen))
            {
                // The builder's own list is passed by reference, so results added after this call
                // also show up in the returned result.
                return new UseCaseResult(UseCaseResultType.AllGreen, name, subResults);
            }
            else if (subResults.All(sr => sr.Type == UseCaseResultType.Red))
            {
                return new UseCaseResult(UseCaseResultType.Red, name, subResults);
            }
            else
            {
                return new UseCaseResult(UseCaseResultType.Yellow, name, subResults);
            }
        }

        /// <summary>
        /// このビルダーで組み立てたユースケースの結果を作成します。
        /// 結果は<see cref="UseCaseResultType.Red"/> ： 失敗 となります。
        /// </summary>
        public UseCaseResult ToRedUseCaseResult()
        {
            // The sub-result types are ignored, so even an all-green list is reported as Red.
            return new UseCaseResult(UseCaseResultType.Red, name, subResults);
        }

        /// <summary>
        /// サブ結果を追加します。
        /// </summary>
        /// <param name="result"></param>
        public void AddSubResult(UseCaseResult result)
        {
            // result should be non-null, since ToUseCaseResult reads Type from every entry.
            subResults.Add(result);
        }

        void AddSuccessfulResult(AppText useCaseName)
        {
            // The success result logs its own Info line when it is constructed.
            subResults.Add(new UseCaseResult(UseCaseResultType.AllGreen, useCaseName));
        }

        void AddErrorResult(AppText useCaseName, Exception ex = null)
        {
            // The exception is passed to the UseCaseResult constructor, which wraps it if needed
            // and logs it.
            subResults.Add(new UseCaseResult(UseCaseResultType.Red, useCaseName, ex));
        }
    }

    /// <summary>
    /// ユースケースの結果を含む例外。
    /// </summary>
    [Serializable]
    public class UseCaseResultException : Exception
    {
        /// <summary>
        /// UseCaseResultException クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="result">例外発生時のユースケースの結果。</param>
        public UseCaseResultException(UseCaseResult result)
        {
            // Carrying the result lets a continuable step that catches this exception record that
            // result rather than a generic error.
            Result = result;
        }

        /// <summary>
        /// UseCaseResultを取得します。
        /// </summary>
        public UseCaseResult Result { get; private set; }
    }
}
