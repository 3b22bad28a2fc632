/*
 * Asks the store review plugin for an in-app review and keeps its request count, last request time
 * and reviewed version in Application.Current.Properties. RequireStoreReview resets the count when
 * the running version differs from the stored one. It requests a review only while the count and
 * the time since the last request allow it, and it counts the attempt whether the request
 * succeeded or threw. It then saves the properties so this state outlives the app process.
 */
using Microsoft.AppCenter.Crashes;
using Plugin.StoreReview;
using System;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Helpers
{
    public class StoreReviewHelper
    {
        const string LastReviewRequestTimeKey = "lastReviewRequestTime";
        const string ReviewRequestCountKey = "reviewRequestCount";
        const string ReviewedVersionKey = "reviewedVersion";

        public async Task RequireStoreReview()
        {
            var appVersion = AppInfo.VersionString;

            if (ReviewedVersion == null || ReviewedVersion != appVersion)
            {
                // In a new version we start again with the requests
                ReviewRequestCount = 0;
                ReviewedVersion = appVersion;
            }

            // With no stored time the getter returns DateTime.MinValue, so the 21-day wait never
            // blocks the first request.
            var timeSinceLastRequest = DateTime.Now - LastReviewRequestTime;
            // We ask at most 3 times for a review, and then again only after multiple weeks have passed
            if (ReviewRequestCount < 3 && timeSinceLastRequest.TotalDays >= 21)
            {
                try
                {
                    await CrossStoreReview.Current.RequestReview(false);
                }
                catch (Exception ex)
                {
                    Crashes.TrackError(ex);
                }
                finally
                {
                    // Sits in finally, so a failing request still uses up one of the three
                    // attempts and restarts the 21-day wait.
                    ReviewRequestCount++;
                    LastReviewRequestTime = DateTime.Now;
                }
            }

            // Runs on every call, so a version reset is saved even when no review was requested.
            await Application.Current.SavePropertiesAsync();
        }

        DateTime LastReviewRequestTime
        {
            get
            {
                if (Application.Current.Properties.ContainsKey(LastReviewRequestTimeKey))
                {
                    // Local time from DateTime.Now is stored here and compared later, so both
                    // sides of the 21-day difference use the same clock.
                    return (DateTime)Application.Current.Properties[LastReviewRequestTimeKey];
                }
                return DateTime.MinValue;
            }
            set
            {
                Application.Current.Properties[LastReviewRequestTimeKey] = value;
            }
        }

        int ReviewRequestCount
        {
            get
            {
                if (Application.Current.Properties.ContainsKey(ReviewRequestCountKey))
                {
                    return (int)Application.Current.Properties[ReviewRequestCountKey];
                }
                return 0;
            }
            set
            {
                Application.Current.Properties[ReviewRequestCountKey] = value;
            }
        }

        string ReviewedVersion
        {
            get
            {
                if (Application.Current.Properties.ContainsKey(ReviewedVersionKey))
                {
                    return Application.Current.Properties[ReviewedVersionKey].ToString();
                }
                return null;
            }
            set
            {
                Application.Current.Properties[ReviewedVersionKey] = value;
            }
        }
    }
}
