/*
 * Sends log calls and tracking events to App Center: Warn and Error go to Crashes.TrackError,
 * while Info and the three Track methods go to Analytics.TrackEvent. Warn, Error and Info share
 * GetProperties. It formats the message template and gathers user, version, network and device
 * context into an EvErrorReport. When the template has numbered placeholders, it adds a trace of
 * each argument's type and value built by GetMessagePropertiesKeysAndIndices and BuildTraceLog.
 * Settings from CrossSettings and an IPlatformSpecific from DependencyService are read on every
 * log call, so both must be available before logging starts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Move.EvApp.Mobile.Abstractions.Analytics;
using Move.EvApp.Mobile.Abstractions.Logging;
using Plugin.Settings;
using Plugin.Settings.Abstractions;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Analytics
{
    using Analytics = Microsoft.AppCenter.Analytics.Analytics;

    public class AnalyticsService : ILogProvider, IEventStreamService
    {
        [Obsolete]
        public void FlushTestData()
        {
            // Removes the single setting stored under the key built by TestDataStorageKey.
            CrossSettings.Current.Remove(TestDataStorageKey);
        }

        public void Warn(Type containingType, string message, params object[] messageProperties)
        {
            // The message is wrapped in a new Exception so a warning can travel through the
            // crash-reporting call, which takes an exception.
            Crashes.TrackError(new Exception(message), GetProperties(containingType, message, messageProperties), null);
        }

        public void Error(Type containingType, Exception e, string message = "", params object[] messageProperties)
        {
            Crashes.TrackError(e, GetProperties(containingType, message, messageProperties), null);
        }

        public void Info(Type containingType, string message = "", params object[] messageProperties)
        {
            var properties = GetProperties(containingType, message, messageProperties);

            // Info is the only level that adds LogLevel, because its event name alone separates it
            // from other tracked events.
            properties.Add("LogLevel", LogLevels.Info.ToString());

            Analytics.TrackEvent(LogLevels.Info.ToString(), properties);
        }

        /// <summary>
        /// For example, a QaData setting of "x" gives "TestData" + prefix + "x" + prefix; with no
        /// QaData setting the literal "null" is used in its place.
        /// </summary>
        private string TestDataStorageKey =>
            string.Format("TestData{0}{1}{0}", ISettings.KeyPrefix, CrossSettings.Current.GetValueOrDefault("QaData", "null"));

        private Dictionary<string, string> GetProperties(Type containingType, string message, params object[] messageProperties)
        {
            // When the message is empty or comes with no argument array, keys stays null.
            // StackPosition tests the message before it touches keys.
            string[] keys = !string.IsNullOrEmpty(message) && messageProperties != null && (messageProperties.All(x => x != null) || messageProperties.Length > 0) ? GetMessagePropertiesKeysAndIndices(message) : null;

            // A null argument array is swapped for an empty one, so a template without
            // placeholders still formats to itself.
            var logMessage = string.Format(message, messageProperties ?? new List<object>().ToArray());

            // ContainingType, LogMessage and MessageTemplate are not sent directly; the dictionary
            // below sends only the derived Message, which prefers the formatted text.
            var errorReport = new EvErrorReport
            {
                ContainingType = containingType,
                LogMessage = logMessage,
                MessageTemplate = message,
                UserId = CrossSettings.Current.GetValueOrDefault(ISettings.AuthAccountEmailKey, ""),
                StackPosition = string.IsNullOrEmpty(message)
                    ? "Not Supplied"
                    : keys == null || !keys.Any()
                        ? "No Message Arguments"
                        : BuildTraceLog(keys, messageProperties),
                ApplicationVersion = VersionTracking.CurrentVersion,
                NetworkType = Connectivity.NetworkAccess.ToString(),
                ReleaseType = DependencyService.Resolve<IPlatformSpecific>().ReleaseType,
                ApplicationStackNumber = DependencyService.Resolve<IPlatformSpecific>().ApplicationStackNumber,
                BuildNumber = VersionTracking.CurrentBuild,
                DeviceOs = $"{DeviceInfo.Platform.ToString()} {DeviceInfo.Version.ToString()}"
            };

            // The keys are the report's property names, and ClassMethodLineMappings is always the
            // empty string set by the report's constructor.
            var properties = new Dictionary<string, string>
            {
                { nameof(errorReport.Message), errorReport.Message },
                { nameof(errorReport.ClassMethodLineMappings), errorReport.ClassMethodLineMappings },
                { nameof(errorReport.NetworkType), errorReport.NetworkType },
                { nameof(errorReport.ReleaseType), errorReport.ReleaseType },
                { nameof(errorReport.UserId), errorReport.UserId },
                { nameof(errorReport.ApplicationStackNumber), errorReport.ApplicationStackNumber },
                { nameof(errorReport.BuildNumber), errorReport.BuildNumber },
                { nameof(errorReport.ApplicationVersion), errorReport.ApplicationVersion },
                { nameof(errorReport.DeviceOs), errorReport.DeviceOs },
                { nameof(errorReport.StackPosition), errorReport.StackPosition },
            };

            return properties;
        }

        /// <summary>
        /// Returns the index text of every {n} placeholder in order of appearance, duplicates
        /// included. For "Saved {0} of {1}, {0}" the result is ["0", "1", "0"]. A placeholder with
        /// a format, such as {0:N2}, does not match.
        /// </summary>
        private static string[] GetMessagePropertiesKeysAndIndices(string message)
        {
            var inBrackets = new List<string>();

            var matches = System.Text.RegularExpressions.Regex.Matches(message, @"\{([0-9]+)\}");
            foreach (System.Text.RegularExpressions.Match match in matches)
            {
                inBrackets.Add(match.Groups[1].ToString());
            }

            return inBrackets.ToArray();
        }

        /// <summary>
        /// Each key picks an argument by index. For keys ["0", "1"] and arguments ("a", 5) the
        /// result is "|| &lt;ns&gt; System.String = a || &lt;ns&gt; System.Int32 = 5 || ", where
        /// &lt;ns&gt; is the namespace of this object's runtime type.
        /// </summary>
        private string BuildTraceLog(string[] keys, object[] messageProperties)
        {
            var traceLog = "|| ";

            for (var i = 0; i < keys.Length; i++)
            {
                dynamic messageProperty = messageProperties[Convert.ToInt32(keys[i])];

                traceLog = messageProperty == null
                    ? $"{traceLog}{GetType().Namespace} {messageProperty} = NULL || "
                    : $"{traceLog}{GetType().Namespace} {messageProperty.GetType()} = {messageProperty} || ";
            }

            return traceLog;
        }

        public void TrackCustomEvent(IEvEvent item)
        {
            Analytics.TrackEvent(item.Name, item.Data);
        }

        public void TrackEvent(IEvTrackEvent item)
        {
            // The items are copied into a new dictionary, so the dictionary handed to Analytics is
            // not the event's own CustomData.
            var customData = new Dictionary<string, string>();
            foreach (var kvp in item.CustomData)
            {
                customData.Add(kvp.Key, kvp.Value);
            }

            Analytics.TrackEvent(item.Name, customData);
        }

        public void TrackCustomDimensionEvent(IEvTrackCustomDimensionEvent item)
        {
            // Each event carries exactly one entry, keyed by the dimension's enum name, and all
            // dimensions share the event name "CustomDimension".
            var data = new Dictionary<string, string>
            {
                { item.Dimension.ToString(), item.Value }
            };

            Analytics.TrackEvent("CustomDimension", data);
        }

        public string StackNumber => string.Empty;

        private static class LogLevels
        {
            public const string Info = nameof(Info);
        }
    }
}
