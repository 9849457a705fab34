using System;
using System.Diagnostics;
using System.Reflection;
using System.ServiceProcess;
using System.Threading.Tasks;
using ALog.Application.SyslogEngine;

namespace ALog.UI.SyslogServiceHost
{
    class SyslogEngineService : ServiceBase
    {
        // service control notification PRESHUTDOWN is not defined anywhere in C# serviceprocess API Documentation
        // https://docs.microsoft.com/en-us/dotnet/api/system.serviceprocess.servicebase
        // https://docs.microsoft.com/en-us/windows/win32/cimwin32prov/win32-service
        // https://docs.microsoft.com/en-us/windows/win32/api/winsvc/ns-winsvc-service_preshutdown_info
        // https://devblogs.microsoft.com/oldnewthing/20190513-00/?p=102517
        // https://stackoverflow.com/a/10097775/3867410
        private const int SERVICE_CONTROL_STOP = 0x00000001;
        private const int SERVICE_CONTROL_PRESHUTDOWN = 0x0000000F;
        private const int SERVICE_ACCEPT_PRESHUTDOWN = 0x00000100;
        private const int SERVICE_ACCEPT_SHUTDOWN = 0x00000004;

        private const int DEFAULT_PRESHUTDOWN_TIME_LIMIT = 180000; // 3 mins

        private readonly SyslogEngine syslogEngine;
        private bool preShutdownCalled;
        private System.ComponentModel.IContainer components;

        public SyslogEngineService(SyslogEngine syslogEngine)
        {
            InitializeComponent();
            this.syslogEngine = syslogEngine;
            ServiceName = syslogEngine.ServiceDisplayName;
            AutoLog = true;

            FieldInfo field = typeof(ServiceBase).GetField("acceptedCommands", BindingFlags.Instance | BindingFlags.NonPublic);
            if (field == null)
                return;
            int value = (int)field.GetValue(this);

            //Not need to handle shutdown event because we are already handling that at the preshutdown
            // Remove SERVICE_ACCEPT_SHUTDOWN to listen to the nofification below
            field.SetValue(this, (value & ~SERVICE_ACCEPT_SHUTDOWN) | SERVICE_ACCEPT_PRESHUTDOWN);

        }

        /// <summary>
        /// Handle Microsoft Windows Start signal 
        /// </summary>
        /// <param name="args">service command-line parameters provided by operating system</param>
        protected override void OnStart(string[] args)
        {
            // RUN THE SETUP IN ANOTHER THREAD
            Task setupTask = Task.Run(() =>
            {
                OnStartInner();
            });
            if (!setupTask.Wait(15000)) // Give it 15 seconds to start
            {
                setupTask.ContinueWith(t =>
                {
                    EventLog.WriteEntry(t.Exception.ToString(), EventLogEntryType.Error);
                    Stop();
                }, TaskContinuationOptions.OnlyOnFaulted);
            }

        }

        private void OnStartInner()
        {
            syslogEngine.Setup();
        }

        /// <summary>
        /// Handle Microsoft Stop Signal
        /// </summary>
        protected override void OnStop()
        {
            // Mono's service host (mono-service) has no RequestAdditionalTime.
            if (Environment.OSVersion.Platform != PlatformID.Unix)
                RequestAdditionalTime(DEFAULT_PRESHUTDOWN_TIME_LIMIT);
            string reason = preShutdownCalled ? "operating system shutdown" : "user requested to stop";
            syslogEngine.TearDown(reason, DEFAULT_PRESHUTDOWN_TIME_LIMIT);

        }

        /// <summary>
        /// Shutdown Signal from Operating System
        /// Do not use this signal, this event not gets called when computer shutdowns.
        /// A portable device may however unplug eletricity.
        /// </summary>
        protected override void OnShutdown()
        {
            syslogEngine.TearDown("operating system shutdown (OnShutdown)", DEFAULT_PRESHUTDOWN_TIME_LIMIT);
        }

        /// <summary>
        /// PreShutdown Signal from Operating System
        /// </summary>
        /// <param name="command">SERVICE_CONTROL_PRESHUTDOWN</param>
        protected override void OnCustomCommand(int command)
        {
            if (command == SERVICE_CONTROL_PRESHUTDOWN)
            {
                MethodInfo onstop = typeof(ServiceBase).GetMethod("ServiceCommandCallback", BindingFlags.Instance | BindingFlags.NonPublic);
                if (onstop == null)
                {
                    syslogEngine.TearDown("operating system shutdown (PreShutdown Failed)", DEFAULT_PRESHUTDOWN_TIME_LIMIT);
                    return;
                }
                preShutdownCalled = true;
                onstop.Invoke(this, new object[] { SERVICE_CONTROL_STOP });
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
