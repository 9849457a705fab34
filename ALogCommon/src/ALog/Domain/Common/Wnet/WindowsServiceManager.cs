/*
 * Installs, starts, stops and removes services through the service control manager of the local
 * machine or of a named server. Every failing call throws a Win32Exception tagged with the API name.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Threading;
using static ALog.Domain.Common.Wnet.WindowsServiceAPI;

namespace ALog.Domain.Common.Wnet
{
    /// <summary>
    /// Each public operation opens its own manager handle, opens or creates a service handle, and
    /// closes both in finally blocks, inner handle first. No handle is kept between calls.
    /// </summary>
    public class WindowsServiceManager
    {
        /// <summary>
        /// Null targets the local machine.
        /// </summary>
        readonly string machineName;

        public WindowsServiceManager() : this(null) { }

        public WindowsServiceManager(string machineName)
        {
            this.machineName = machineName;
        }

        /// <summary>
        /// Opens the service control manager with the given rights; throws when they are denied.
        /// </summary>
        public void ValidatePrivilege(SCM_ACCESS access)
        {
            // Opening and closing the manager handle has no effect except to throw when the rights
            // are denied.
            CloseServiceHandle(OpenManager(access));
        }

        public void InstallService(WindowsServiceConfiguration config)
        {
            var scm = OpenManager(SCM_ACCESS.CreateService);
            try
            {
                // Creates the service with no load order group, no tag and no dependencies.
                var service = WindowsServiceAPI.CreateService(scm, config.ServiceName, config.DisplayName, config.DesiredAccess,
                    config.ServiceType, config.StartType, config.ErrorControl, config.BinaryPathName, null, IntPtr.Zero, null,
                    config.ServiceStartName, config.Password);
                if (service == IntPtr.Zero)
                    throw LastError("CreateService");
                try
                {
                    var description = new SERVICE_DESCRIPTION { lpDescription = config.Description };
                    // The description is set in a separate call after creation, because
                    // CreateService takes no description.
                    if (!ChangeServiceConfig2(service, SERVICE_CONFIG_DESCRIPTION, ref description))
                        throw LastError("ChangeServiceConfig2");
                    if (config.FailureActions != null)
                        SetFailureActions(service, config.FailureActions);
                }
                finally
                {
                    CloseServiceHandle(service);
                }
            }
            finally
            {
                CloseServiceHandle(scm);
            }
        }

        public bool ServiceExists(string serviceName)
        {
            var scm = OpenManager(SCM_ACCESS.Connect);
            try
            {
                // The query-status right is enough to show that the service exists.
                var service = OpenService(scm, serviceName, SERVICE_ACCESS.SERVICE_QUERY_STATUS);
                if (service != IntPtr.Zero)
                {
                    CloseServiceHandle(service);
                    return true;
                }
                // The error is read straight after OpenService, before CloseServiceHandle in the
                // finally block can overwrite the last error.
                var error = Marshal.GetLastWin32Error();
                if (error == ERROR_SERVICE_DOES_NOT_EXIST)
                    return false;
                throw new Win32Exception(error).SetApiName("OpenService");
            }
            finally
            {
                CloseServiceHandle(scm);
            }
        }

        public void StartService(string serviceName, int timeoutSecond)
        {
            WithService(serviceName, SERVICE_ACCESS.SERVICE_START | SERVICE_ACCESS.SERVICE_QUERY_STATUS, service =>
            {
                // A service that is already running is left as it is instead of being started
                // again.
                if (QueryState(service) == SERVICE_RUNNING)
                    return;
                if (!WindowsServiceAPI.StartService(service, 0, null))
                    throw LastError("StartService");
                // Blocks until the service reports running, or throws a TimeoutException.
                WaitForState(service, SERVICE_RUNNING, timeoutSecond);
            });
        }

        public void StopService(string serviceName, int timeoutSecond)
        {
            WithService(serviceName, SERVICE_ACCESS.SERVICE_STOP | SERVICE_ACCESS.SERVICE_QUERY_STATUS, service =>
            {
                // A service that is already stopped returns without sending a stop control.
                if (QueryState(service) == SERVICE_STOPPED)
                    return;
                // Receives the status that ControlService returns. It is not read afterwards.
                var status = new SERVICE_STATUS();
                if (!ControlService(service, SERVICE_CONTROL_STOP, ref status))
                    throw LastError("ControlService");
                WaitForState(service, SERVICE_STOPPED, timeoutSecond);
            });
        }

        public void UninstallService(string serviceName)
        {
            // DELETE is the only right needed. Removal completes once all handles are closed.
            WithService(serviceName, SERVICE_ACCESS.DELETE, service =>
            {
                if (!DeleteService(service))
                    throw LastError("DeleteService");
            });
        }

        IntPtr OpenManager(SCM_ACCESS access)
        {
            var scm = OpenSCManager(machineName, null, access);
            if (scm == IntPtr.Zero)
                throw LastError("OpenSCManager");
            return scm;
        }

        /// <summary>
        /// The manager is always opened with Connect only, and access applies to the service
        /// handle. Both handles are closed even when the action throws.
        /// </summary>
        void WithService(string serviceName, SERVICE_ACCESS access, Action<IntPtr> action)
        {
            var scm = OpenManager(SCM_ACCESS.Connect);
            try
            {
                var service = OpenService(scm, serviceName, access);
                if (service == IntPtr.Zero)
                    throw LastError("OpenService");
                try
                {
                    action(service);
                }
                finally
                {
                    CloseServiceHandle(service);
                }
            }
            finally
            {
                CloseServiceHandle(scm);
            }
        }

        static void SetFailureActions(IntPtr service, FailureActionsConfiguration failure)
        {
            // A null action list is treated as empty.
            var actions = failure.FailureActions ?? new SC_ACTION[0];
            var size = Marshal.SizeOf(typeof(SC_ACTION));
            // For example, 3 actions of 8 bytes each give 24 bytes. With no actions the buffer is
            // still one entry long, so the allocation is never zero while cActions stays 0.
            var buffer = Marshal.AllocHGlobal(size * Math.Max(actions.Length, 1));
            try
            {
                for (var i = 0; i < actions.Length; i++)
                    Marshal.StructureToPtr(actions[i], buffer + i * size, false);
                var info = new SERVICE_FAILURE_ACTIONS
                {
                    dwResetPeriod = failure.ResetPeriod,
                    lpRebootMsg = failure.RebootMsg,
                    lpCommand = failure.Command,
                    cActions = actions.Length,
                    lpsaActions = buffer,
                };
                // The action buffer must stay allocated until this call returns, so it is freed
                // only in the finally block.
                if (!ChangeServiceConfig2(service, SERVICE_CONFIG_FAILURE_ACTIONS, ref info))
                    throw LastError("ChangeServiceConfig2");
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
            }
        }

        static uint QueryState(IntPtr service)
        {
            var status = new SERVICE_STATUS();
            if (!QueryServiceStatus(service, ref status))
                throw LastError("QueryServiceStatus");
            return status.dwCurrentState;
        }

        static void WaitForState(IntPtr service, uint state, int timeoutSecond)
        {
            // The deadline is fixed once, before the first poll.
            var deadline = DateTime.UtcNow.AddSeconds(timeoutSecond);
            // Polls about every 250 ms. With a timeout of 30 that is roughly 120 checks. With a
            // timeout of 0, it throws at the first mismatch, so it only succeeds if the state is
            // already reached on the first query.
            while (QueryState(service) != state)
            {
                if (DateTime.UtcNow > deadline)
                    throw new TimeoutException(string.Format("The service did not reach state {0} within {1} seconds.", state, timeoutSecond));
                Thread.Sleep(250);
            }
        }

        static Win32Exception LastError(string apiName)
        {
            // Must be called immediately after the failing API, before any other native call can
            // replace the last error.
            return new Win32Exception(Marshal.GetLastWin32Error()).SetApiName(apiName);
        }
    }
}
