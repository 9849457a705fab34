/*
 * Routes every construction of a class marked ServiceAspectWeave through a .NET Remoting real
 * proxy, so each call on a BaseService-derived service passes through Invoke. Invoke looks up the
 * method's ServiceAspect attribute. When the service has a unit-of-work factory and the aspect
 * asks for a transaction, the call either opens a unit of work and then commits or rolls it back,
 * or runs inside the unit of work already open after an isolation-level check. After each
 * intercepted call, on every path, a one-line summary of the arguments and outcome can be logged.
 */
using ALog.Domain.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Activation;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Security.Permissions;
using System.Data;

namespace ALog.Domain.Common
{
    //
    // ServiceAspect weaving
    //
    [AttributeUsage(AttributeTargets.Class)]
    [SecurityPermission(SecurityAction.Demand, Flags = SecurityPermissionFlag.Infrastructure)]
    public class ServiceAspectWeaveAttribute : ProxyAttribute
    {
        /// <summary>
        /// The real proxy starts without a target; the server object itself is built later, when
        /// the construction message reaches Invoke.
        /// </summary>
        public override MarshalByRefObject CreateInstance(Type serverType)
        {
            var realproxy = new ServiceAspectWeaveRealProxy(serverType);
            var instance = (MarshalByRefObject)realproxy.GetTransparentProxy();
            return instance;
        }
    }
    //
    // ServiceAspect
    //
    public class ServiceAspectWeaveRealProxy : RealProxy
    {
        public object Target { get; private set; }
        private IInternalLog logger;

        public ServiceAspectWeaveRealProxy(Type classToProxy) : this(null, classToProxy)
        {
        }
        public ServiceAspectWeaveRealProxy(object target, Type classToProxy) : base(classToProxy)
        {
            this.Target = target;
            this.logger = InternalLog.GetLogger();
        }
        /// <summary>
        /// A construction message creates the real object, records it as Target and binds it to the
        /// proxy as stub data. A GetType call goes straight to the target and skips aspects and
        /// logging.
        /// </summary>
        public override IMessage Invoke(IMessage msg)
        {
            var ctorMsg = msg as IConstructionCallMessage;
            if (ctorMsg != null)
            {
                var retMsg = this.InitializeServerObject(ctorMsg);
                this.Target = this.GetUnwrappedServer();
                SetStubData(this, this.Target);
                return retMsg;
            }

            var methodCall = (IMethodCallMessage)msg;
            if (methodCall.MethodName == "GetType")
            {
                return RemotingServices.ExecuteMessage((ContextBoundObject)this.Target, (IMethodCallMessage)msg) as ReturnMessage;
            }

            var aspect = GetServiceMethodAspect(msg);
            // Target must be a BaseService, because every later step reads its unit-of-work
            // members.
            var service = (BaseService)this.Target;
            ReturnMessage ret = null;
            try
            {
                // 暗黙的なトランザクション実行
                if (service.IUowFactory != null && aspect.UseTransaction)
                {
                    // With no open unit of work, this call becomes the owner. A method declared to
                    // return IEnumerable<T> is refused first, since its result could be read after
                    // the using block has disposed the unit of work. The method's outcome then
                    // decides between commit and rollback.
                    if (service.IUow == null)
                    {
                        // IEnumerable<T> を返すメソッドを implicit TX で呼び出した場合は落とす
                        ThrowIfInvalidReturnType(methodCall);

                        // 暗黙的にトランザクション制御
                        using (var uow = service.BeginUnitOfWork(aspect.TxLevel))
                        {
                            ret = this.CallMethod(service, methodCall);

                            // ExecuteMessage reports an exception thrown by the method through the
                            // return message instead of throwing it, so the outcome is read from
                            // ret.Exception.
                            if (ret.Exception == null)
                            {
                                // 漏れないように
                                uow.CommitUnitOfWorkOnlyIfHavingOwn();
                            }
                            else
                            {
                                // 漏れないように
                                uow.RollbackUnitOfWorkOnlyIfHavingOwn();
                            }
                        }
                        return ret;
                    }
                    // トランザクション中なので、トランザクション制御なしでAdvice実行

                    // ネストで下層のツリーが重い処理の場合に意図しない現象になる可能性があるのでチェック
                    if (service.IUow.IsolationLv < aspect.TxLevel)
                    {
                        throw new InvalidOperationException(string.Format("Cannot promote transaction isolation level [{0} ---> {1}]", service.IUow.IsolationLv, aspect.TxLevel));
                    }
                    // Joins the open unit of work without committing or rolling back, leaving that
                    // to its owner, after the same isolation check that
                    // BaseService.BeginUnitOfWork applies.
                    ret = this.CallMethod(service, methodCall);
                    return ret;
                }
                // トランザクションをはらない場合
                ret = this.CallMethod(service, methodCall);
                return ret;
            }
            finally
            {
                // Runs on every path, including when the return-type or isolation check throws
                // before ret is set. In that case ret is null and the call is logged as a failure.
                DoAdviceAfterCall(service, methodCall, aspect, ret);
            }
        }
        private ReturnMessage CallMethod(object target, IMethodCallMessage callMsg)
        {
            return RemotingServices.ExecuteMessage((ContextBoundObject)target, callMsg) as ReturnMessage;
        }
        /// <summary>
        /// Writes the summary only when AutoLog includes WriteCall. Any exception from building or
        /// writing it is swallowed, so logging cannot change the result of the call.
        /// </summary>
        private void DoAdviceAfterCall(object target, IMethodCallMessage callMsg, ServiceAspectAttribute aspect, ReturnMessage response)
        {
            try
            {
                if ((aspect.AutoLog & LoggingModes.WriteCall) != 0)
                {
                    var callResult = ((response == null) || (response.Exception != null)) ? "failure" : "success";
                    logger.Info("<call_summary> {0} ==> {1}", GetMethodCallSummary(callMsg), callResult);
                }
            }
            catch
            {
                // ロギング失敗してProxy全体をコケさせないように
            }
        }

        /// <summary>
        /// Renders "Type.Method(name={value}, ...)" from the input arguments only. A collection
        /// argument is shown as a parenthesized list of its elements' summaries, with nested
        /// collections handled recursively.
        /// </summary>
        private string GetMethodCallSummary(IMethodCallMessage msg)
        {
            var args = Enumerable.Range(0, msg.InArgCount)
                .Select(i => msg.GetInArgName(i) + "={" + GetArgSummary(msg.GetInArg(i)) + "}")
                .ConcatWith(", ");
            return string.Format("{0}.{1}({2})", msg.MethodBase.DeclaringType.Name, msg.MethodName, args);
        }
        /// <summary>
        /// Null becomes "&lt;null&gt;". A string is IEnumerable and so takes the collection path,
        /// where GetArgsSummary returns it unchanged instead of splitting it into characters.
        /// </summary>
        private string GetArgSummary(object obj)
        {
            if (obj == null)
            {
                return "<null>";
            }
            if (obj is IEnumerable)
            {
                return GetArgsSummary((IEnumerable)obj);
            }
            return obj.ToString();
        }
        private string GetArgsSummary(IEnumerable obj)
        {
            if (obj is string)
            {
                return obj as string;
            }
            return "(" + obj.Cast<object>().Select(o => GetArgSummary(o)).ConcatWith(", ") + ")";
        }
        /// <summary>
        /// An attribute on the method wins, including one inherited from the overridden base
        /// declaration; otherwise ServiceAspectAttribute.DefaultAspect applies.
        /// </summary>
        private ServiceAspectAttribute GetServiceMethodAspect(IMessage msg)
        {
            // メソッドアタッチの Aspect が最優先
            var methodBase = ((IMethodCallMessage)msg).MethodBase;
            var methodAttr = Attribute.GetCustomAttribute(methodBase, typeof(ServiceAspectAttribute), true) as ServiceAspectAttribute;
            if (methodAttr == null)
            {
                return ServiceAspectAttribute.DefaultAspect;
            }
            return methodAttr;
        }
        private void ThrowIfInvalidReturnType(IMethodCallMessage methodCallMessage)
        {
            var returnType = GetIEnumerableReturnType((MethodInfo)methodCallMessage.MethodBase);
            if (returnType != null)
            {
                // [エラーメッセージ]IEnumerable<T> を返すメソッドを implicit TX で呼び出した場合は落とす
                throw new InvalidOperationException(string.Format("Method which returns IEnumerable<T> is not allowed in the implicit transaction. [{0}.{1}()]",
                    this.Target.GetType().Name, methodCallMessage.MethodName));
            }
        }
        /// <summary>
        /// Matches only a return type built exactly on IEnumerable&lt;T&gt;. List&lt;T&gt;, arrays
        /// and IList&lt;T&gt; return null and pass the check.
        /// </summary>
        private Type GetIEnumerableReturnType(MethodInfo mInfo)
        {
            var returnType = mInfo.ReturnType;
            if (returnType.IsGenericType && returnType.GetGenericTypeDefinition() == typeof(IEnumerable<>))
            {
                return returnType;
            }
            return null;
        }
    }
}
