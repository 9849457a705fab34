/*
 * The settings DbSupprt needs to reach one Oracle database: server, instance or RAC service, an
 * optional connection string used instead of them, port, credentials, pooling choice, container
 * details and the logger.
 */
namespace ALog.Domain.Common.Data.Oracle
{
    public interface IOracleConnectParam
    {
        IInternalLog mLogger { get; set; }

        string ServerName { get; set; }

        string InstanceName { get; set; }

        bool IsRac { get; set; }

        string RacServiceName { get; set; }

        bool IsEnableConnectionStr { get; set; }

        string ConnectionStr { get; set; }

        string OraclePortNo { get; set; }

        string OracleUser { get; set; }

        string OraclePW { get; set; }

        bool IsEnableOleDbConnectionPool { get; set; }

        bool IsCDB { get; set; }

        string PdbName { get; set; }

        string DbName { get; set; }
    }
}
