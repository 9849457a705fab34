/*
 * Repository over GroongaDataContext. Connection creates the context lazily on first read or write
 * and maps directly onto its Domain. The repository also exposes the date range Groonga accepts.
 */
using System;

namespace ALog.Infrastructure.DataProvider.Foundation.Groonga
{
    /// <summary>
    /// Groongaのリポジトリ
    /// </summary>
    public class GroongaRepository : BaseRepository<GroongaDataContext>
    {
        public string Connection
        {
            get
            {
                if (this.DataContext == null) { this.DataContext = new GroongaDataContext(); }
                // On a fresh repository this returns null, because Domain is unset until it is
                // assigned or Open runs.
                return this.DataContext.Domain;
            }
            set
            {
                if (this.DataContext == null) { this.DataContext = new GroongaDataContext(); }
                this.DataContext.Domain = value; 
            }
        }

        /// <summary>
        /// Groongaで使用できる日付
        /// </summary>
        public readonly DateTime GroongaDateMinValue = new DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc).ToLocalTime();
        /// <summary>
        /// Like the minimum (the 1970 epoch), this is a UTC instant converted to local time when
        /// the instance is constructed.
        /// </summary>
        public readonly DateTime GroongaDateMaxValue = new DateTime(3000, 12, 31, 23, 59, 59, System.DateTimeKind.Utc).ToLocalTime();

    }
}
