using System;
using SQLite;

namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist.StorageModels
{
    /// <summary>
    /// SQLite-net table row for the last panic callout, so that a session interrupted by closing
    /// the app can be resumed; Id is the callout's id.
    /// </summary>
    public class PanicAssistanceCalloutSession
    {
        [PrimaryKey]
        public int Id { get; set; }
        public string Status { get; set; }
        public DateTime LastUpdated { get; set; }
    }
}
