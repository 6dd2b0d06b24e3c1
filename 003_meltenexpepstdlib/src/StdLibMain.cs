/*
 * Creates a single lazily built instance whose constructor registers process-wide handlers that
 * log unhandled and unobserved task exceptions, then waits for the Beholder's init-completed
 * event. When that event fires, pending log entries are sent once after one minute and then on a
 * repeating four-hour timer, and each send goes over HTTP only when the log reports dirty entries.
 * The remaining methods turn environment and network adapter details into JSON snapshots.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using meltenex.pep.stdlib;
using meltenex.pep.stdlib.Logger;
using meltenex.pep.stdlib.Properties;

using Environment = System.Environment;

namespace meltenex.pep.stdlib
{
    /// <summary>
    /// Static managed code entry.
    /// </summary>
    sealed class StdLibMain
    {
        /// <summary>
        /// Singleton instance.
        /// </summary>
        internal static StdLibMain Instance => _instance.Value;

        /// <summary>
        /// The active user's documents directory.
        /// </summary>
        internal static string AppPersonalDirectory => Environment.GetFolderPath(Environment.SpecialFolder.Personal);

        /// <summary>
        /// The active user's roaming application data directory with the following format:
        /// "<b>[User folder]\AppData\Roaming</b>".
        /// </summary>
        internal static string AppDataDirectory => Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

        /// <summary>
        /// The common application data directory can contain data that all users of the computer can access.
        /// "<b>C:\ProgramData</b>".
        /// </summary>
        internal static string AppCommonDataDirectory => Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);

        /// <summary>
        /// The interval is 4 * 60 * 60 * 1000 = 14,400,000 ms, which is four hours; the timer is
        /// created stopped and only starts once library init has completed.
        /// </summary>
        System.Timers.Timer
            _syncTimer = new System.Timers.Timer(4 * 60 * 60 * 1000);

        /// <summary>
        /// Runs once through the Lazy instance, so the global handlers and the event subscriptions
        /// below are attached a single time per process.
        /// </summary>
        internal StdLibMain()
        {
            // Handlers are attached first so that exceptions raised during the rest of the process
            // lifetime reach the log.
            this.InitGlobalHandlers();

            Beholder.Instance.LibInitCompleted += OnLibInitCompleted;

            _syncTimer.Elapsed += OnSyncTimerElapsed;

            // With AutoReset true, Elapsed keeps firing every interval instead of only once.
            _syncTimer.AutoReset = true;
        }

        /// <summary>
        /// Runs when the Beholder raises LibInitCompleted, so no sending starts before the library
        /// has finished initialising.
        /// </summary>
        void OnLibInitCompleted()
        {
            // The delayed send is fire-and-forget: the handler returns at once and the send runs
            // on the thread pool 60,000 ms later.
            Task.Delay(60 * 1000).ContinueWith(_ => this.SendLogAsync());

            // The timer runs independently of the delayed send, so periodic sends come at four,
            // eight, twelve hours and so on after init.
            _syncTimer.Start();
        }

        /// <summary>
        /// A System.Timers.Timer without a synchronizing object raises Elapsed on a thread-pool
        /// thread.
        /// </summary>
        void OnSyncTimerElapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            SendLogAsync();
        }

        void InitGlobalHandlers()
        {
            AppDomain.CurrentDomain.UnhandledException += WatchForUnhandledException;
            TaskScheduler.UnobservedTaskException += TaskScheduler_UnobservedTaskException;
        }

        void CurrentDomain_FirstChanceException(object sender, System.Runtime.ExceptionServices.FirstChanceExceptionEventArgs e)
        {
            Log.WriteUnhandled(e.Exception);
        }

        /// <summary>
        /// Logs each task exception that was never awaited or inspected, along with its Observed
        /// flag.
        /// </summary>
        void TaskScheduler_UnobservedTaskException(object sender, UnobservedTaskExceptionEventArgs e)
        {
            Log.WriteUnhandled(e.Exception, new kv("Observed", e.Observed));

            if (!e.Observed)
            {
                // Marking it observed stops the runtime from treating the exception as unobserved,
                // which under the escalation policy would end the process.
                e.SetObserved();
            }
        }

        void WatchForUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject is typed as object and is checked for null before it is logged.
            if (e.ExceptionObject != null)
            {
                Log.WriteUnhandled((Exception)e.ExceptionObject, new kv("IsTerminating", e.IsTerminating));
                // It may not called ever time when our library dies.
                // Nothing to do now since it isn't customizable. So it's getting OS's behavior which is popping up a window by "AppName has stopped working".
            }
        }

        /// <summary>
        /// Sends only when the log reports at least one dirty entry, so with a count of zero no
        /// HTTP call is made; as an async void method, callers cannot await it.
        /// </summary>
        internal async void SendLogAsync()
        {
            if (Log.GetDirtyEntriesCount > 0)
            {
                // ConfigureAwait(false) keeps the continuation from resuming on any captured
                // synchronization context.
                await Common.Http.SendAsync().ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Takes the first IPv4 anycast and unicast address of an adapter; when there is none,
        /// FirstOrDefault gives null and the property is written as JSON null.
        /// </summary>
        internal JObject GetIpConfig(System.Net.NetworkInformation.IPInterfaceProperties ipProperties) => new JObject(
                        new JProperty("AnycastAddress", ipProperties.AnycastAddresses
                            .Where(ip => ip.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                            .Select(ip => ip.Address)?.FirstOrDefault()?.ToString()),
                        new JProperty("UnicastAddress", ipProperties.UnicastAddresses
                            .Where(ip => ip.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                            .Select(ip => ip.Address)?.FirstOrDefault()?.ToString()),
                        new JProperty("DnsSuffix", ipProperties?.DnsSuffix),
                        new JProperty("IsDnsEnabled", ipProperties?.IsDnsEnabled),
                        new JProperty("IsDynamicDnsEnabled", ipProperties?.IsDynamicDnsEnabled)
                    );

        /// <summary>
        /// Returns indented JSON, the default of JObject.ToString; any exception while gathering
        /// data is traced and the literal "failed" is returned in its place.
        /// </summary>
        internal string GetSysinfo()
        {
            string r;

            try
            {
                JObject sysinfo = new JObject(
                    new JProperty("CommandLine", Environment.CommandLine),
                    new JProperty("CurrentDirectory", Environment.CurrentDirectory),
                    new JProperty("MachineName", Environment.MachineName),
                    new JProperty("HostOS", Common.HostOS.ToString()),
                    new JProperty("OSVersion", Environment.OSVersion.ToString()),
                    new JProperty("StackTrace", Environment.StackTrace),
                    new JProperty("UserDomainName", Environment.UserDomainName),
                    new JProperty("UserInteractive", Environment.UserInteractive),
                    new JProperty("UserName", Environment.UserName),

                    new JProperty("FrameworkDescription", System.Runtime.InteropServices.RuntimeInformation.FrameworkDescription),
                    new JProperty("Version", Environment.Version.ToString()),
                    new JProperty("TickCount", $"{new TimeSpan(Environment.TickCount)}({Environment.TickCount})"),
                    new JProperty("ProcessorCount", Environment.ProcessorCount),
                    new JProperty("nic_list", new JArray(
                        System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces().Select(adapter => new JObject(
                            new JProperty(adapter.Id, new JObject
                            {
                                new JProperty("Id", adapter.Id),
                                new JProperty("Name", adapter.Name),
                                new JProperty("Description", adapter.Description),
                                new JProperty("NetworkInterfaceType", adapter.NetworkInterfaceType.ToString()),
                                new JProperty("Speed", adapter.Speed),
                                new JProperty("OperationalStatus", adapter.OperationalStatus.ToString()),
                                new JProperty("IsReceiveOnly", adapter.IsReceiveOnly),
                                new JProperty("SupportsMulticast", adapter.SupportsMulticast),
                                new JProperty("PhysicalAddress", adapter.GetPhysicalAddress()?.ToString()),
                                new JProperty("BytesReceived", adapter.GetIPv4Statistics()?.BytesReceived),
                                new JProperty("BytesSent", adapter.GetIPv4Statistics()?.BytesSent),
                                new JProperty("ip_config", GetIpConfig(adapter.GetIPProperties())),
                            })))))
                );

                r = sysinfo.ToString();
            }
            catch (Exception e)
            {
                r = "failed";

                Beholder.Trace(e);
            }

            return r;
        }

        /// <summary>
        /// Builds per-adapter IP data: each address collection that has entries adds an array
        /// holding only its IPv4 addresses, while DnsSuffix, IsDnsEnabled and IsDynamicDnsEnabled
        /// are always added. If a collection holds only IPv6 addresses, the key is still added with
        /// an empty array.
        /// </summary>
        internal JObject GatherIpInfo(System.Net.NetworkInformation.IPInterfaceProperties ipProperties)
        {
            var jInfo = new JObject();

            // With a null ipProperties the lifted comparison null > 0 is false, so every
            // collection is skipped and only the three scalar keys remain, each set to null.
            if (ipProperties?.AnycastAddresses.Count > 0)
            {
                var jAddresses = new JArray();
                foreach (var ip in ipProperties?.AnycastAddresses)
                {
                    if (ip.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                    {
                        jAddresses.Add(ip.Address.ToString());
                    }
                }

                // nameof gives just the member name, so the key here is "AnycastAddresses".
                jInfo.Add(new JProperty(nameof(ipProperties.AnycastAddresses), jAddresses));
            }

            if (ipProperties?.DhcpServerAddresses.Count > 0)
            {
                var jAddresses = new JArray();
                foreach (var ip in ipProperties?.DhcpServerAddresses)
                {
                    // DHCP and WINS collections hold IPAddress values directly, while the others
                    // hold info objects that wrap them in .Address.
                    if (ip.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                    {
                        jAddresses.Add(ip.ToString());
                    }
                }

                jInfo.Add(new JProperty(nameof(ipProperties.DhcpServerAddresses), jAddresses));
            }
            // DnsSuffix is added whether or not it is empty.
            jInfo.Add(new JProperty(nameof(ipProperties.DnsSuffix), ipProperties?.DnsSuffix));

            if (ipProperties?.GatewayAddresses.Count > 0)
            {
                var jAddresses = new JArray();
                foreach (var ip in ipProperties?.GatewayAddresses)
                {
                    if (ip.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                    {
                        jAddresses.Add(ip.Address.ToString());
                    }
                }

                jInfo.Add(new JProperty(nameof(ipProperties.GatewayAddresses), jAddresses));
            }

            jInfo.Add(new JProperty(nameof(ipProperties.IsDnsEnabled), ipProperties?.IsDnsEnabled));
            jInfo.Add(new JProperty(nameof(System.Net.NetworkInformation.IPInterfaceProperties.IsDynamicDnsEnabled), ipProperties?.IsDynamicDnsEnabled));

            if (ipProperties?.MulticastAddresses.Count > 0)
            {
                var jAddresses = new JArray();
                foreach (var ip in ipProperties?.MulticastAddresses)
                {
                    if (ip.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                    {
                        jAddresses.Add(ip.Address.ToString());
                    }
                }

                jInfo.Add(new JProperty(nameof(ipProperties.MulticastAddresses), jAddresses));
            }

            if (ipProperties?.UnicastAddresses.Count > 0)
            {
                var jAddresses = new JArray();
                foreach (var ip in ipProperties?.UnicastAddresses)
                {
                    if (ip.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                    {
                        jAddresses.Add(ip.Address.ToString());
                    }
                }

                jInfo.Add(new JProperty(nameof(ipProperties.UnicastAddresses), jAddresses));
            }

            if (ipProperties?.WinsServersAddresses.Count > 0)
            {
                var jAddresses = new JArray();
                foreach (var ip in ipProperties?.WinsServersAddresses)
                {
                    if (ip.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                    {
                        jAddresses.Add(ip.ToString());
                    }
                }

                jInfo.Add(new JProperty(nameof(ipProperties.WinsServersAddresses), jAddresses));
            }

            return jInfo;
        }

        /// <summary>
        /// Builds a similar snapshot through chained kv calls and serializes it with JsonConvert.
        /// It has no try/catch, so failures reach the caller instead of turning into "failed".
        /// </summary>
        internal string GetSysinfo_old()
        {
            kv sysinfo = new kv("CommandLine", Environment.CommandLine)
                .Add("CurrentDirectory", Environment.CurrentDirectory)
                .Add("MachineName", Environment.MachineName)
                .Add("OSVersion", Environment.OSVersion.ToString())
                .Add("StackTrace", Environment.StackTrace)
                .Add("UserDomainName", Environment.UserDomainName)
                .Add("UserInteractive", Environment.UserInteractive)
                .Add("UserName", Environment.UserName)
                .Add("Version", Environment.Version.ToString());

            var adapters = System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces();

            kv nicList = new kv();
            sysinfo.Add("nic_list", nicList);

            foreach (var adapter in from adapter in adapters
                                    let ipProperties = adapter.GetIPProperties()
                                    select adapter)
            {
                kv nic = new kv("Id", adapter.Id)
                    .Add("Name", adapter.Name)
                    .Add("Description", adapter.Description)
                    .Add("NetworkInterfaceType", adapter.NetworkInterfaceType)
                    .Add("Speed", adapter.Speed)
                    .Add("OperationalStatus", adapter.OperationalStatus)
                    .Add("IsReceiveOnly", adapter.IsReceiveOnly)
                    .Add("SupportsMulticast", adapter.SupportsMulticast)
                    .Add("PhysicalAddress", adapter.GetPhysicalAddress()?.ToString())
                    .Add("BytesReceived", adapter.GetIPv4Statistics()?.BytesReceived)
                    .Add("BytesSent", adapter.GetIPv4Statistics()?.BytesSent);

                // Adapters are keyed by Name here, where GetSysinfo keys them by Id.
                nicList.Add(adapter.Name, nic);
            }

            return JsonConvert.SerializeObject(sysinfo);
        }

        /// <summary>
        /// Lazy uses thread-safe ExecutionAndPublication by default, so concurrent first reads of
        /// Instance still run the constructor only once.
        /// </summary>
        static readonly Lazy<StdLibMain> _instance = new Lazy<StdLibMain>(() => new StdLibMain());
    }
}
