// Stand-in for Microsoft.AppCenter, .Analytics and .Crashes (not served here): nothing is sent to a
// service; events and errors are written to the standard error stream.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.AppCenter
{
    public static class AppCenter
    {
        public static void Start(string appSecret, params Type[] services) =>
            Console.Error.WriteLine($"[appcenter] started: {string.Join(", ", services.Select(s => s.Name))}");
    }
}

namespace Microsoft.AppCenter.Analytics
{
    public class Analytics
    {
        public static void TrackEvent(string name, IDictionary<string, string> properties = null) =>
            Console.Error.WriteLine($"[analytics] {name} {string.Join(", ", properties ?? new Dictionary<string, string>())}");
    }
}

namespace Microsoft.AppCenter.Crashes
{
    public class Crashes
    {
        public static void TrackError(Exception exception, IDictionary<string, string> properties = null, params object[] attachments) =>
            Console.Error.WriteLine($"[crashes] {exception.GetType().Name}: {exception.Message}");
    }
}
