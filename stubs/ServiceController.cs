// ServiceController.cs: a plain stand-in for the Windows service manager, compiled in place of
// System.ServiceProcess when not building on Windows, where W32Time and the service manager are
// missing. It holds only what fMain.RebootService calls and keeps each service's status in
// memory, running at first.
using System;
using System.Collections.Generic;

namespace System.ServiceProcess
{
    /// <summary>
    /// サービスの状態
    /// </summary>
    public enum ServiceControllerStatus
    {
        Stopped = 1,
        Running = 4,
    }

    /// <summary>
    /// Stand-in for a Windows service, found by its name.
    /// </summary>
    public class ServiceController : IDisposable
    {
        /// <summary>
        /// Each service's status by name; a service not yet seen is running.
        /// </summary>
        static readonly Dictionary<string, ServiceControllerStatus> statuses =
            new Dictionary<string, ServiceControllerStatus>(StringComparer.OrdinalIgnoreCase);

        readonly string mServiceName;

        public ServiceController(string name)
        {
            mServiceName = name;
        }

        ServiceControllerStatus Status
        {
            get
            {
                ServiceControllerStatus status;
                return statuses.TryGetValue(mServiceName, out status) ? status : ServiceControllerStatus.Running;
            }
            set
            {
                statuses[mServiceName] = value;
            }
        }

        /// <summary>
        /// A running service can stop.
        /// </summary>
        public bool CanStop
        {
            get { return Status == ServiceControllerStatus.Running; }
        }

        public void Stop()
        {
            Status = ServiceControllerStatus.Stopped;
        }

        public void Start()
        {
            Status = ServiceControllerStatus.Running;
        }

        /// <summary>
        /// Returns when the service has the status; the stand-in changes status at once, so any
        /// other status is a timeout.
        /// </summary>
        public void WaitForStatus(ServiceControllerStatus desiredStatus, TimeSpan timeout)
        {
            if (Status != desiredStatus)
            {
                throw new TimeoutException("Time out has expired and the operation has not been completed.");
            }
        }

        public void Dispose()
        {
        }
    }
}
