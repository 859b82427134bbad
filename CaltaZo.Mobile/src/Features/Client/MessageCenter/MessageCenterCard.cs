/*
 * Holds one message-center entry as settable strings, a read flag and a map of extra key/value
 * pairs.
 */
using System.Collections.Generic;
using Prism.Mvvm;

namespace CaltaZo.Mobile.Features.Client.MessageCenter
{
    public class MessageCenterCard : BindableBase
    {
        public string Id { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string DateCreated { get; set; }
        public string CtaText { get; set; }
        public string Image { get; set; }
        public string DeeplinkUrl { get; set; }
        private bool _isRead;
        /// <summary>
        /// Only this property raises a change notification, through SetProperty, so changes to the
        /// other fields after binding won't refresh a bound view.
        /// </summary>
        public bool IsRead
        {
            get => _isRead;
            set => SetProperty(ref _isRead, value);
        }
        public IDictionary<string, string> Extras { get; set; }
    }
}
