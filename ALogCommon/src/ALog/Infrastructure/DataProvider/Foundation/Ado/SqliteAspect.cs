using System;
using System.Data;
using System.Data.SQLite;
using System.Threading;
using ALog.Domain.Common;
using ALog.Domain.Common.Utilities;
using System.Diagnostics;
using System.Collections.Generic;
using System.Linq;

namespace ALog.Infrastructure.DataProvider.Foundation.Ado
{
	/// <summary>
	/// SQLite専用処理をするクラス
	/// </summary>
	public class SqliteAspect : AdoAspect
	{
		/// <summary>
		/// このプライベート定数を超えるSQLの実行時間は遅いSQLと判断するものとする。
		/// 実行時間の計算はコマンド実行開始（ExecuteStart）〜コマンド実行終了（ExecuteFinish）までとする
		/// </summary>
		private const int LongRunSqlSec = 180;

		private readonly string dataSourceShort;
		
		private readonly IsolationLevel isoLv;

		private readonly int timeoutSec;

		private CancellationToken cancelToken;

		private readonly IInternalLog logger;

		// インスタンス共用する場合、実行開始～終了時にしか使用しないので１つで済む。
		private Stopwatch commandWatch;

		private IDbCommand commandToRun;

		private Exception lastError;
		
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="dss">データソース名</param>
		/// <param name="timeoutSec">SQLコマンドのタイムアウト値[sec]</param>
		/// <param name="iso">トランザクションの分離レベル</param>
		/// <param name="cancelToken">キャンセル要求を管理するインスタンス</param>
		public SqliteAspect(string dss, int timeoutSec, IsolationLevel iso, CancellationToken cancelToken)
		{
			dataSourceShort = dss;

			this.timeoutSec = timeoutSec;

			this.isoLv = iso;

			this.cancelToken = cancelToken;

			logger = InternalLog.GetLogger();
		}
		
		public override void ExecuteStart(IDbCommand command)
		{
			cancelToken.ThrowIfCancellationRequested();

			commandWatch = Stopwatch.StartNew();
			commandToRun = command;
			lastError = null;
		}
		
		public override void ExecuteFinish(IDbCommand command)
		{
			LogExecuteFinish();
		}
		

		public override void ExecuteFinish(IDataReader reader)
		{
			LogExecuteFinish();
		}

		private void LogExecuteFinish()
		{
			if (commandWatch == null || commandToRun == null)
				return;

			commandWatch.Stop();

			if (IsSlowQuery() || IsDebugBuild())
			{
				var sqlText = commandToRun.CommandText;

				var paramsText = commandToRun.Parameters.Cast<IDataParameter>().Select(p => $"@{p.ParameterName}={p.Value}").ConcatWith(", ");

				var paramsPiece = paramsText == "" ? "" : $"({paramsText})";

				var status = lastError == null ? "success" : "failure";
				var msg = $"SQL finished. [{commandWatch.Elapsed.TotalSeconds:N3}sec][{status}][ {sqlText}  {paramsPiece} ]";

				if (IsSlowQuery())
				{
					logger.Info(msg);
				}
				else
				{
					logger.Trace(msg);
				}
			}
		}
		
		
		public override void OnConnectionError(IDbConnection connection, ref Exception ex)
		{
			OnError(ref ex);
		}

		public override void OnTransactionError(IDbTransaction transaction, ref Exception ex)
		{
			OnError(ref ex);
		}

		public override void OnCommandError(IDbCommand command, ref Exception ex)
		{
			OnError(ref ex);
		}

		public override void OnReaderError(IDataReader reader, ref Exception ex)
		{
			OnError(ref ex);
		}
		

		private void OnError(ref Exception ex)
		{
			// AdoExceptionConverter は SQLiteException.ResultCode が判定できないので、ここで変換しておく。
			if (ex is SQLiteException se)
			{
				if (se.ResultCode == SQLiteErrorCode.Busy)
				{
					ex = new ALogUseCaseException(MessageID.SSC_R_001, se, dataSourceShort, timeoutSec + "sec", isoLv.ToString());
				}
				else
				if (se.ResultCode == SQLiteErrorCode.Interrupt)
				{
					ex = new OperationCanceledException("Operation to system-db was canceled.", se).WithData("DataSource", dataSourceShort);
				}
			}

			lastError = ex; 
		}
		

		/// <summary>
		/// 現在実行中のプロセスが遅いかどうかを判定する。
		/// </summary>
		/// <returns>LongRunSqlSec を超えて時間がかかっていたら、遅い（true）と判定する。</returns>
		private bool IsSlowQuery()
		{
			return LongRunSqlSec < commandWatch.Elapsed.TotalSeconds;
		}

		/// <summary>
		/// デバックビルドかどうかを返す。
		/// </summary>
		/// <returns>デバッグビルドなら true、リリースビルドなら false</returns>
		private bool IsDebugBuild()
		{
#if DEBUG
			return true;
#else
			return false;
#endif
		}

	}
}
