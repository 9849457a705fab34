/*
 * Holds a SQLite data source and command timeout, and builds a new SQLiteConnection from them,
 * first creating the path's folders unless the source is in-memory.
 */
using System.Data.Common;
using System.Data.SQLite;
using ALog.Domain.Common.Utilities;

namespace ALog.Infrastructure.DataProvider.Foundation.Ado
{
	public class SqliteConnectionInfo
	{
		private const string InMemoryDataSource = ":memory:";

		/// <summary>
		/// Each access returns a fresh instance, so a caller can change it without affecting other
		/// callers.
		/// </summary>
		public static SqliteConnectionInfo InMemoryConnInfo => new SqliteConnectionInfo { DataSource = InMemoryDataSource };

		public string DataSource { get; set; }

		public int CommandTimeoutSec { get; set; }

		public SqliteConnectionInfo()
		{
			// Thirty seconds unless set; it is passed to the connection string as DefaultTimeout.
			CommandTimeoutSec = 30;
		}

		/// <summary>
		/// SQLiteコネクションを生成する。
		/// インメモリ以外のデータソースの場合は、DataSourceで指定したパスのフォルダを作成する。
		/// </summary>
		/// <returns>生成したコネクション</returns>
		public SQLiteConnection CreateConnection()
		{
			var builder = new SQLiteConnectionStringBuilder
			{
				DataSource = DataSource,
				DefaultTimeout = CommandTimeoutSec
			};


			if (DataSource != InMemoryDataSource)
			{
				DirectoryUtil.CreateAllFolder(DataSource);
			}

			var connStr = builder.ConnectionString;

			return new SQLiteConnection(builder.ConnectionString);
		}

		public override string ToString()
		{
			return $"{DataSource} (TimeoutSec:{CommandTimeoutSec})";
		}
	}
}
