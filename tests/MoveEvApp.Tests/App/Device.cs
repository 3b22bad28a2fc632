using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;
using AndroidDevice;
using Move.EvApp.Mobile.Services;
using Xamarin.Forms.Platform.Android;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MoveEvApp.Tests.App
{
    /// <summary>
    /// The portal stand-in, started from its build output on a free port of 127.0.0.1 with its
    /// seed data; each test class gets its own.
    /// </summary>
    public class Portal : IDisposable
    {
        private readonly string _options;
        private Process _process;

        public Portal() : this("")
        {
        }

        protected Portal(string options)
        {
            _options = options;
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            Address = new Uri($"http://127.0.0.1:{port}/");
            Start();
        }

        public Uri Address { get; }

        public string PromotionId { get; private set; }

        /// <summary>
        /// A new portal on the same address: its data and its keys start again.
        /// </summary>
        public void Restart()
        {
            Stop();
            Start();
        }

        public void Stop()
        {
            _process?.Kill(true);
            _process?.WaitForExit();
            _process?.Dispose();
            _process = null;
        }

        public void Dispose() => Stop();

        private void Start()
        {
            // The tests' output sits in bin/<configuration>/<framework>/, as does the portal's.
            var output = new DirectoryInfo(AppContext.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar));
            var root = output;
            while (!File.Exists(Path.Combine(root.FullName, "MoveEvApp.sln"))) root = root.Parent;
            var dll = Path.Combine(root.FullName, "stubs", "PortalServer", "bin", output.Parent.Name, output.Name, "PortalServer.dll");
            _process = Process.Start("dotnet", $"\"{dll}\" --urls {Address.ToString().TrimEnd('/')} --Logging:LogLevel:Default=Warning {_options}");

            using var client = new HttpClient();
            var deadline = DateTime.UtcNow.AddSeconds(60);
            while (true)
            {
                try
                {
                    var promotion = client.GetStringAsync(new Uri(Address, "api/v2/move/promotion")).Result;
                    PromotionId = Newtonsoft.Json.Linq.JObject.Parse(promotion).Value<string>("Id");
                    return;
                }
                catch (Exception) when (DateTime.UtcNow < deadline && !_process.HasExited)
                {
                    Thread.Sleep(200);
                }
            }
        }
    }

    /// <summary>
    /// The app as README starts it: the Android head on the device stand-in, pointed at the portal,
    /// with a data folder of its own and the device in Lausanne. The start pop-up of the promotion
    /// is dismissed for good first, as the driver does once, unless the test shows it.
    /// </summary>
    public abstract class AppTest : IClassFixture<Portal>
    {
        private static readonly TimeSpan Patience = TimeSpan.FromSeconds(10);

        protected AppTest(Portal portal, bool promotionDismissed = true)
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Directory.CreateTempSubdirectory("move-evapp-").FullName);
            Environment.SetEnvironmentVariable("MOVE_EVAPP_PORTAL_URL", portal.Address.ToString());
            Environment.SetEnvironmentVariable("MOVE_EVAPP_POSITION", "46.52,6.63");
            Environment.SetEnvironmentVariable("MOVE_EVAPP_CAMERA_PHOTO", null);
            if (promotionDismissed) new CrossSettingsService().SetSettingsValue("DismissedPromotionId", Guid.Parse(portal.PromotionId));
            Restart();
        }

        protected Phone Phone { get; private set; }

        /// <summary>
        /// Starts the app again, keeping its data folder.
        /// </summary>
        protected void Restart()
        {
            Phone = new Phone();
            OnMainThread(() =>
            {
                Phone.Start();
                return Phone;
            });
        }

        /// <summary>
        /// Does what each line says, as the device console does, lets the app settle, and gives the
        /// screen.
        /// </summary>
        protected string Do(params string[] lines) => OnMainThread(() =>
        {
            foreach (var line in lines)
            {
                // What the line acts on may still be on its way, as for a finger on a slow phone.
                var deadline = DateTime.UtcNow + Patience;
                while (true)
                {
                    try
                    {
                        Program.Execute(Phone, line);
                        break;
                    }
                    catch (InvalidOperationException e)
                    {
                        if (DateTime.UtcNow > deadline) throw new InvalidOperationException($"{line}: {e.Message}\n{Phone.Screen()}", e);
                        Phone.Settle();
                    }
                }

                Phone.Settle();
            }

            return Phone.Screen();
        });

        /// <summary>
        /// The screen once it shows the text, which may come a little after the last action.
        /// </summary>
        protected string Shows(string text, string screen) => OnMainThread(() =>
        {
            var deadline = DateTime.UtcNow + Patience;
            while (!screen.Contains(text) && DateTime.UtcNow < deadline)
            {
                Phone.Settle();
                screen = Phone.Screen();
            }

            Assert.True(screen.Contains(text), $"\"{text}\" is not shown on:\n{screen}");
            return screen;
        });

        /// <summary>
        /// Signs the seed's driver in from the profile tab and takes the first subscription.
        /// </summary>
        protected string SignIn() => Do("tab Profile", "tap Sign in", "type Username = driver@example.org", "type Password = charge-2026",
            "tap Sign in", "toggle Active in the app");

        /// <summary>
        /// The app runs on the test's thread as its main thread, and hands it back to xunit after.
        /// </summary>
        protected static T OnMainThread<T>(Func<T> action)
        {
            var previous = SynchronizationContext.Current;
            MainThread.Attach();
            try
            {
                return action();
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(previous);
            }
        }
    }
}
