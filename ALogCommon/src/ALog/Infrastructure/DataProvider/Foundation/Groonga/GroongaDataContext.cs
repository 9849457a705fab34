/*
 * Holds the Groonga connection settings for one unit of work. Open stores the connection info,
 * isolation level and unit of work, and copies the data source into Domain. The path properties
 * read from that stored info. Commit, Rollback and Dispose are empty, so the context keeps no
 * transaction or resource state.
 */
using ALog.Domain.Common;
using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Net.NetworkInformation;
using System.Threading;

namespace ALog.Infrastructure.DataProvider.Foundation.Groonga
{
    /// <summary>
    /// Groongaの接続情報
    /// </summary>
    public class GroongaConnectionInfo
    {
        public string DataSource { get; set; }
        public string DatabaseFilePath { get; set; }
        public string TempFolderPath { get; set; }

        public override string ToString()
        {
            // May return null when DataSource was never set.
            return this.DataSource;
        }
    }

    /// <summary>
    /// DataContext
    /// </summary>
    public class GroongaDataContext : IDataContext<GroongaConnectionInfo>, IDisposable
    {
        private GroongaConnectionInfo connInfo;

        public IsolationLevel IsolationLv { get; private set; }
        public IUnitOfWork UnitOfWork { get; private set; }
        public string Domain { get; set; }
        /// <summary>
        /// Null until Open has stored a connection info.
        /// </summary>
        public string DatabaseFilePath { get { return this.connInfo == null ? null : this.connInfo.DatabaseFilePath; } }
        public string TempFolderPath
        {
            get
            {
                // Falls back to the system temp folder before Open is called, or when the
                // configured path is empty or whitespace.
                if (this.connInfo == null || string.IsNullOrWhiteSpace(this.connInfo.TempFolderPath))
                {
                    return System.IO.Path.GetTempPath();
                }

                return this.connInfo.TempFolderPath;
            }
        }

        public CancellationToken CancelToken { get; set; }

        public void Open(GroongaConnectionInfo connectionInfo, IsolationLevel iso, IUnitOfWork uow)
        {
            this.connInfo = connectionInfo;
            this.IsolationLv = iso;
            this.UnitOfWork = uow;

            // Domain stays writable afterwards, and GroongaRepository.Connection reads and
            // overwrites it.
            this.Domain = connectionInfo.DataSource;

        }

        #region IDataContext

        public void Commit()
        {
        }

        public void Rollback()
        {
        }

        #endregion IDataContext

        public void Dispose()
        {
        }
    }


}
