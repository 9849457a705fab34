using System;

namespace ALog.Domain.SystemManagement.Services
{
    /// <summary>
    /// An open connection to one agent's API; disposing it closes the connection.
    /// </summary>
    public interface IAgentApiClient : IAgentApi, IDisposable
    {
    }
}
