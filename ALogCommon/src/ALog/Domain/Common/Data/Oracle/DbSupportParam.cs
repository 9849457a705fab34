/*
 * Plain settable holder for Oracle connection settings: server, instance or RAC service, optional
 * full connection string, port, credentials, pooling choice and container details. It is passed on
 * as an IOracleConnectParam and contains no logic.
 */
namespace ALog.Domain.Common.Data.Oracle
{
    public class DbSupportParam : IOracleConnectParam
    {
        public IInternalLog mLogger { get; set; }

        public string ServerName { get; set; }

        public string InstanceName { get; set; }

        public bool IsRac { get; set; }

        public string RacServiceName { get; set; }

        public bool IsEnableConnectionStr { get; set; }

        public string ConnectionStr { get; set; }

        public string OraclePortNo { get; set; }

        public string OracleUser { get; set; }

        public string OraclePW { get; set; }

        public bool IsEnableOleDbConnectionPool { get; set; }

        public bool IsCDB { get; set; }

        public string PdbName { get; set; }

        public string DbName { get; set; }

    }
}
