// Stand-in for Oracle.ManagedDataAccess.Client.OracleConnectionStringBuilder: collects ODP.NET
// style keys; OracleConnection translates them for System.Data.OracleClient.
using System.Data.Common;

namespace Oracle.ManagedDataAccess.Client
{
    public sealed class OracleConnectionStringBuilder : DbConnectionStringBuilder
    {
    }
}
