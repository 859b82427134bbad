// Stand-in for Android's SMS Retriever and CaltaZo.Mobile.Droid's SMSBroadCastReceiver: once the app has started the retriever,
// an SMS the insurer's API (the stand-in backend) sends to this phone's number reaches the app a moment later,
// as a broadcast does, through MessagingCenter "ReceivedOTP".
using System;
using System.Collections.Generic;
using CaltaZo.Backend;
using CaltaZo.Mobile.Helpers;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Host
{
    public class SmsRetriever : ISmsRetrieverService
    {
        private readonly object _gate = new object();
        private readonly List<string> _held = new List<string>();
        private bool _listening;

        // The phone runs one app: an SMS meant for an app started before this one (a test's earlier start) is not broadcast.
        private static SmsRetriever _current;

        public SmsRetriever(BackendHandler network, Func<string> phoneNumber)
        {
            _current = this;
            network.MessageSent += message =>
            {
                if (message.Channel == "sms" && message.To == phoneNumber())
                {
                    Receive(message.Text);
                }
            };
        }

        /// <summary>Every SMS this phone received.</summary>
        public List<string> Received { get; } = new List<string>();

        public void StartSMSRetrieverReceiver()
        {
            lock (_gate)
            {
                _listening = true;
            }

            Deliver();
        }

        private void Receive(string text)
        {
            lock (_gate)
            {
                Received.Add(text);
                _held.Add(text);
            }

            Deliver();
        }

        // The broadcast comes a moment after the message: the app has subscribed by then.
        private void Deliver()
        {
            Device.StartTimer(TimeSpan.FromMilliseconds(200), () =>
            {
                string[] messages;
                lock (_gate)
                {
                    if (!_listening || _current != this)
                    {
                        return false;
                    }

                    messages = _held.ToArray();
                    _held.Clear();
                }

                foreach (var message in messages)
                {
                    MessagingCenter.Send(message, "ReceivedOTP");
                }

                return false;
            });
        }
    }
}
