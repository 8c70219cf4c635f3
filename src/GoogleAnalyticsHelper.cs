/*
 * Sends one form-encoded event hit per call to the analytics endpoint, tagged with a tracking id,
 * the app version and a random per-instance client id. It reports only whether the server answered
 * with a success status.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using log4net;

namespace ZalleVio
{
    /// <summary>
    /// Posts usage events to the analytics collect endpoint (Globals.AnalyticsUrl). Failures are
    /// logged, never thrown: callers wait on the result.
    /// </summary>
    public class GoogleAnalyticsHelper
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(GoogleAnalyticsHelper));
        /// <summary>
        /// One client is shared by all instances; the 5-second timeout caps how long a caller
        /// blocking on .Result can wait.
        /// </summary>
        private static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(5) };
        private readonly string trackingId;
        private readonly string version;
        /// <summary>
        /// A fresh GUID per instance, so each program run counts as a new client.
        /// </summary>
        private readonly string clientId = Guid.NewGuid().ToString();

        public GoogleAnalyticsHelper(string trackingId, string version)
        {
            this.trackingId = trackingId;
            this.version = version;
        }

        public async Task<bool> TrackEvent(string category, string action, string label)
        {
            var values = new Dictionary<string, string>
            {
                { "v", "1" }, { "tid", trackingId }, { "cid", clientId }, { "t", "event" },
                { "an", "ZalleVio" }, { "av", version }, { "ec", category }, { "ea", action }, { "el", label }
            };
            try
            {
                // ConfigureAwait(false) lets the continuation run off the UI thread. Callers block
                // the UI thread with .Result, which would otherwise deadlock while waiting for it.
                using (var response = await client.PostAsync(Globals.AnalyticsUrl, new FormUrlEncodedContent(values)).ConfigureAwait(false))
                {
                    return response.IsSuccessStatusCode;
                }
            }
            catch (Exception ex)
            {
                log.Debug("Analytics event not sent", ex);
                return false;
            }
        }
    }
}
