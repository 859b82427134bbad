/*
 * Records analytics calls as timestamped text lines in a log file in the user's Personal folder
 * instead of sending them to a service. Each tracking method formats its arguments into one line
 * and passes it to WriteToFile, which opens the file on first use and flushes after every line.
 * Property dictionaries are merged with the stored campaign details and serialized to JSON.
 * Initialize must run before any call that passes a non-null dictionary, and disposing flushes and
 * closes the writer.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Newtonsoft.Json;
using CaltaZo.Mobile.Helpers;

namespace CaltaZo.Mobile.Services.Analytics
{
    public class FileStoreAnalyticsService : IAnalyticsService, IDisposable
    {
        private string _fileName;
        /// <summary>
        /// The name is built on first access and cached, so every later write from this instance
        /// goes to the same file.
        /// </summary>
        private string FileName
        {
            get
            {
                if (!string.IsNullOrEmpty(_fileName))
                {
                    return _fileName;
                }

                // The timestamp only goes down to the second, so instances created in the same
                // second get the same name.
                _fileName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), $"AnalyticsEvents-{DateTime.Now:yyyyMMddHHmmss}.log");
                Serilog.Log.ForContext(GetType())
                    .Information("Analytics Events Log : {Path}", _fileName);

                return _fileName;
            }
        }

        private StreamWriter _writer;
        /// <summary>
        /// Creating the writer opens the file, and this StreamWriter constructor overwrites any
        /// existing file at that path.
        /// </summary>
        private StreamWriter Writer => _writer ??= new StreamWriter(FileName);

        private ICampaignInterpreter _campaignInterpreter;
        private CampaignDetails _campaignDetails;

        private void WriteToFile(string value)
        {
            var line = DateTime.Now.ToString(CultureInfo.InvariantCulture) + " : " + value;
            Writer.WriteLine(line);
            // Flushing after every line puts each entry on disk without waiting for Dispose.
            Writer.Flush();
        }

        private string SerializeProperties(IDictionary<string, object> properties)
        {
            // A null dictionary gives an empty string, so no campaign data is added to that line.
            if (properties == null)
            {
                return string.Empty;
            }

            // Needs _campaignInterpreter from Initialize, otherwise this call fails on null. The
            // campaign fields are merged into the caller's properties.
            properties = properties.MergeDictionaries(_campaignInterpreter.ToDictionary(_campaignDetails), false);

            if (properties == null)
            {
                return string.Empty;
            }

            return JsonConvert.SerializeObject(properties);
        }

        public void Initialize()
        {
            _campaignInterpreter = new UtmCampaignInterpreter();
        }

        public void SetUserId(string userId)
        {
            WriteToFile("AnalyticsUserId set to: " + userId);
        }

        public void SetUserProperty(string propertyName, string propertyValue)
        {
            WriteToFile("Analytics User property " + propertyName + " set to: " + propertyValue);
        }

        public void SetUserKey(Guid userKey)
        {
            WriteToFile("AnalyticsUserKey set to: " + userKey.ToString());
        }

        public void TrackScreen(string screenName, Type type)
        {
            WriteToFile(screenName + " Displayed with class: " + type.Name);
        }

        public void TrackEvent(string eventName, IDictionary<string, object> properties = null)
        {
            WriteToFile(eventName + " : " + SerializeProperties(properties));
        }

        public void TrackLoginEvent(string method, bool success, IDictionary<string, object> properties = null)
        {
            WriteToFile(method + " : " + success.ToString() + " : " + SerializeProperties(properties));
        }

        public void TrackSignUpEvent(string method, bool success, IDictionary<string, object> properties = null)
        {
            WriteToFile(method + " : " + success.ToString() + " : " + SerializeProperties(properties));
        }

        public void TrackContentViewEvent(string contentName, string contentType, IDictionary<string, object> properties = null)
        {
            WriteToFile(contentName + " : " + contentType + " : " + SerializeProperties(properties));
        }

        public void TrackSearchEvent(string query, IDictionary<string, object> properties = null)
        {
            WriteToFile("Search Event : query " + query + " : " + SerializeProperties(properties));
        }

        public void TrackInviteEvent(string method, IDictionary<string, object> properties = null)
        {
            WriteToFile(method + " : " + SerializeProperties(properties));
        }

        public void TrackPurchase(decimal price, bool success, string itemName, string itemType, string itemId = null,
            IDictionary<string, object> properties = null)
        {
            // Purchases are not logged; any call throws.
            throw new NotSupportedException();
        }
        
        public void SetCampaignDetails(CampaignDetails campaignDetails)
        {
            _campaignDetails = campaignDetails;
            // An empty dictionary is passed so that the logged JSON holds only the campaign
            // fields.
            WriteToFile("Campaign Details Set : " + SerializeProperties(new Dictionary<string, object>()));
        }

        private bool _disposed;

        private void ReleaseManagedResources()
        {
            // The writer is flushed before it is closed, so buffered lines are written out.
            Writer.Flush();
            Writer.Close();
            _writer.Dispose();
        }

        protected virtual void Dispose(bool disposing)
        {
            // Repeated Dispose calls return here and do nothing.
            if (_disposed)
            {
                return;
            }

            // The writer is released only on an explicit Dispose. On the finalizer path it may
            // already have been finalized.
            if (disposing)
            {
                ReleaseManagedResources();
            }

            _disposed = true;
        }

        ~FileStoreAnalyticsService()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            // The writer is already released, so the finalizer is not needed.
            GC.SuppressFinalize(this);
        }
    }
}
