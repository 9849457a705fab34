/*
 * Plain holder pairing a connection status with an account name.
 */
namespace ALog.Domain.Common {
    public class ConnectionResult {
        public ConnectionStatus Status { get; set; }
        public string AccountName {get; set; }

        public ConnectionResult() { }
    }
}
