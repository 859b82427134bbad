using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using CaltaZo.Mobile.Controls;
using CaltaZo.Mobile.Framework.Base;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace CaltaZo.Mobile.Features.Global
{
    public class HangTightViewModel : BaseViewModel, IInitialize, INavigationAware
    {
        private string _message;
        private string _title;
        private EventHandler _actionHandler;
        private EventHandler _onSuccessHandler;
        private EventHandler _onErrorHandler;

        public string Message
        {
            get => _message;
            set => SetProperty(ref _message, value);
        }

        public string Title
        {
            get => _title;
            set => SetProperty(ref _title, value);
        }

        public EventHandler OnSuccessHandler
        {
            get => _onSuccessHandler;
            set => SetProperty(ref _onSuccessHandler, value);
        }

        public EventHandler ActionHandler
        {
            get => _actionHandler;
            set => SetProperty(ref _actionHandler, value);
        }

        public EventHandler OnErrorHandler
        {
            get => _onErrorHandler;
            set => SetProperty(ref _onErrorHandler, value);
        }

        public HangTightViewModel(IPopupNavigation popupNavigation) : base(popupNavigation)
        {
        }

        public void Initialize(INavigationParameters parameters)
        {
            // Without the key nothing is wired, the texts stay null, and navigating to the page
            // runs no action.
            if (parameters.ContainsKey(HangTightParameters.Key.HangTight) &&
                   parameters.TryGetValue<HangTightParameters>(
                       HangTightParameters.Key.HangTight,
                       out var data))
            {
                if (data.OnSuccessAction == null || data.OnErrorAction == null)
                {
                    throw new ArgumentException("OnSuccess and OnErrorAction cannot be null.");
                }

                ProcessParams(data);
            }
           
        }

        public void ProcessParams(HangTightParameters param)
        {
            // Null or empty texts fall back to defaults, so Title becomes Hang Tight. when none is
            // given. Handlers are added with +=, so each call subscribes one more set.
            Message = string.IsNullOrEmpty(param.Message) ? "Loading." : param.Message;
            Title = string.IsNullOrEmpty(param.Title) ? "Hang Tight." : param.Title;

            OnSuccessHandler += (e, args) =>
            {
                Device.BeginInvokeOnMainThread(async () => 
                {
                    await param.OnSuccessAction?.ExecuteAsync();
                });

            };
            ActionHandler += async (e, args) => await (param.ToDoAction?.ExecuteAsync()
                .ContinueWith(task =>
            {
                if(task.Status == TaskStatus.RanToCompletion)
                    OnSuccessHandler.Invoke(this, EventArgs.Empty);
                else if (task.IsFaulted)
                    Device.BeginInvokeOnMainThread(() =>
                        OnErrorHandler?.Invoke(task.Exception.GetBaseException(), EventArgs.Empty));
            }) ?? Task.CompletedTask);

            // The exception arrives as the sender argument, already unwrapped by GetBaseException
            // in the continuation.
            OnErrorHandler += (e, args) =>
            {
                param.OnErrorAction?.ExecuteAsync(e);
            };

        }

        /// <summary>
        /// The catch covers handlers that throw synchronously; faults of the awaited command reach
        /// OnErrorHandler through the continuation instead.
        /// </summary>
        private void ToDoAction()
        {
            try
            {
                ActionHandler?.Invoke(this, EventArgs.Empty);
            }
            catch (Exception e)
            {
                OnErrorHandler?.Invoke(e, EventArgs.Empty);
            }
        }

        public void OnNavigatedFrom(INavigationParameters parameters)
        {
        }

        public void OnNavigatedTo(INavigationParameters parameters)
        {
            ToDoAction();
        }
    }
}
