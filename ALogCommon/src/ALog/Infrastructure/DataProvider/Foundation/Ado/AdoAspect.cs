/*
 * Declares hooks that a database-specific subclass implements around ADO.NET work. One runs before
 * a command executes, two run after a command or its reader finishes, and one runs for each kind
 * of error: connection, transaction, command and reader.
 */
using System;
using System.Data;

namespace ALog.Infrastructure.DataProvider.Foundation.Ado
{
	/// <summary>
	/// ADO.NET のコマンド実行の前後とエラー発生時に、データベース固有の処理を差し込むための基底クラス。
	/// エラー時は ex を差し替えることで、呼び出し元へ投げる例外を変換できる。
	/// </summary>
	public abstract class AdoAspect
	{
		public abstract void ExecuteStart(IDbCommand command);

		public abstract void ExecuteFinish(IDbCommand command);

		public abstract void ExecuteFinish(IDataReader reader);

		public abstract void OnConnectionError(IDbConnection connection, ref Exception ex);

		public abstract void OnTransactionError(IDbTransaction transaction, ref Exception ex);

		public abstract void OnCommandError(IDbCommand command, ref Exception ex);

		public abstract void OnReaderError(IDataReader reader, ref Exception ex);
	}
}
