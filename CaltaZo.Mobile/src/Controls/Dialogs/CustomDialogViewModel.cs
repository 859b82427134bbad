using Prism.Navigation;
using Prism.Services.Dialogs;
using Rg.Plugins.Popup.Contracts;
using Rg.Plugins.Popup.Services;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using CaltaZo.Mobile.Services.Analytics;
using System.Collections.Generic;
using CaltaZo.Mobile.Framework.Base;

namespace CaltaZo.Mobile.Controls.Dialogs
{
	/// <summary>
	/// Class CustomDialogViewModel.
	/// Implements the <see cref="BaseViewModel" />
	/// Implements the <see cref="IDialogAware" />
	/// </summary>
	/// <seealso cref="BaseViewModel" />
	/// <seealso cref="IDialogAware" />
	public class CustomDialogViewModel : BaseViewModel, IDialogAware
	{
		/// <summary>
		/// The navigation service
		/// </summary>
		private readonly INavigationService _navigationService;

		/// <summary>
		/// The analytics service
		/// </summary>
		private readonly IAnalyticsService _analyticsService;

		/// <summary>
		/// The title
		/// </summary>
		private string _title;

		/// <summary>
		/// The message
		/// </summary>
		private string _message;

		/// <summary>
		/// The primary button text
		/// </summary>
		private string _primaryButtonText;

		/// <summary>
		/// The secondary button text
		/// </summary>
		private string _secondaryButtonText;

		/// <summary>
		/// The primary button analytics event
		/// </summary>
		private string _primaryButtonAnalyticsEvent;

		/// <summary>
		/// The primary button analytics dictionary
		/// </summary>
		private Dictionary<string, object> _primaryButtonAnalyticsDictionary;

		/// <summary>
		/// The secondary button analytics event
		/// </summary>
		private string _secondaryButtonAnalyticsEvent;

		/// <summary>
		/// The secondary button analytics dictionary
		/// </summary>
		private Dictionary<string, object> _secondaryButtonAnalyticsDictionary;

		/// <summary>
		/// The message horizontal text alignment
		/// </summary>
		private TextAlignment _messageHorizontalTextAlignment;

		/// <summary>
		/// The image
		/// </summary>
		private string _image;

		/// <summary>
		/// The show image
		/// </summary>
		private bool _showImage;

		/// <summary>
		/// The primary button action
		/// </summary>
		private Func<INavigationService, Task> _primaryButtonAction;

		/// <summary>
		/// The secondary button action
		/// </summary>
		private Func<INavigationService, Task> _secondaryButtonAction;

		/// <summary>
		/// Gets or sets the image.
		/// </summary>
		/// <value>The image.</value>
		public string Image
		{
			get
			{
				return _image;
			}
			set
			{
				SetProperty(ref _image, value);
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether [show image].
		/// </summary>
		/// <value><c>true</c> if [show image]; otherwise, <c>false</c>.</value>
		public bool ShowImage
		{
			get
			{
				return _showImage;
			}
			set
			{
				SetProperty(ref _showImage, value);
			}
		}


		/// <summary>
		/// Gets or sets the title.
		/// </summary>
		/// <value>The title.</value>
		public string Title
		{
			get
			{
				return _title;
			}
			set
			{
				SetProperty(ref _title, value);
			}
		}

		/// <summary>
		/// Gets or sets the message.
		/// </summary>
		/// <value>The message.</value>
		public string Message
		{
			get
			{
				return _message;
			}
			set
			{
				SetProperty(ref _message, value);
			}
		}

		/// <summary>
		/// Gets or sets the secondary button text.
		/// </summary>
		/// <value>The secondary button text.</value>
		public string SecondaryButtonText
		{
			get
			{
				return _secondaryButtonText;
			}
			set
			{
				SetProperty(ref _secondaryButtonText, value);
			}
		}

		/// <summary>
		/// Gets or sets the message horizontal text alignment.
		/// </summary>
		/// <value>The message horizontal text alignment.</value>
		public TextAlignment MessageHorizontalTextAlignment
		{
			get
			{
				return _messageHorizontalTextAlignment;
			}
			set
			{
				SetProperty(ref _messageHorizontalTextAlignment, value);
			}
		}

		/// <summary>
		/// Gets or sets the primary button command.
		/// </summary>
		/// <value>The primary button command.</value>
		public System.Windows.Input.ICommand PrimaryButtonCommand { get; set; }


		/// <summary>
		/// Gets or sets the secondary button command.
		/// </summary>
		/// <value>The secondary button command.</value>
		public System.Windows.Input.ICommand SecondaryButtonCommand { get; set; }

		/// <summary>
		/// Gets or sets the primary button text.
		/// </summary>
		/// <value>The primary button text.</value>
		public string PrimaryButtonText
		{
			get
			{
				return _primaryButtonText;
			}
			set
			{
				SetProperty(ref _primaryButtonText, value);
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="CustomDialogViewModel" /> class.
		/// </summary>
		/// <param name="popupNavigation">The popup navigation.</param>
		/// <param name="navigationService">The navigation service.</param>
		/// <param name="analyticsService">The analytics service.</param>
		public CustomDialogViewModel(IPopupNavigation popupNavigation, INavigationService navigationService, IAnalyticsService analyticsService) : base(popupNavigation)
		{
			_navigationService = navigationService;
			_analyticsService = analyticsService;

			// Both buttons use async commands so the handlers can return the action's task.
			PrimaryButtonCommand = new AsyncCommand(PrimaryButtonTapped, null);
			SecondaryButtonCommand = new AsyncCommand(SecondaryButtonTapped, null);
		}

		/// <summary>
		/// Secondaries the button tapped.
		/// </summary>
		/// <returns>Task.</returns>
		private Task SecondaryButtonTapped()
		{
			if (!string.IsNullOrWhiteSpace(_secondaryButtonAnalyticsEvent))
			{

				if (_secondaryButtonAnalyticsDictionary != null && _secondaryButtonAnalyticsDictionary.Count > 0)
				{
					_analyticsService.TrackEvent(_secondaryButtonAnalyticsEvent, _secondaryButtonAnalyticsDictionary);
				}
				else
				{
					_analyticsService.TrackEvent(_secondaryButtonAnalyticsEvent, null);
				}
			}
			// Close is requested before the button's action runs, so any navigation in the action
			// starts with the dialog already asked to close. No result parameters are passed back
			// to the dialog's caller.
			RequestClose?.Invoke(null);
			// A button opened without an action still closes the dialog. A completed task is
			// returned because the command would otherwise await a null task and fail.
			if (_secondaryButtonAction == null)
			{
				return Task.CompletedTask;
			}
			return _secondaryButtonAction?.Invoke(_navigationService);

		}
		#region IDialogAware

		/// <summary>
		/// Occurs when [request close].
		/// </summary>
		public event Action<IDialogParameters> RequestClose;

		/// <summary>
		/// Primaries the button tapped.
		/// </summary>
		/// <returns>Task.</returns>
		private Task PrimaryButtonTapped()
		{
			// A null, empty or whitespace event name means nothing is tracked for this tap.
			if (!string.IsNullOrWhiteSpace(_primaryButtonAnalyticsEvent))
			{

				// An empty or missing properties dictionary is sent as null, so the event is
				// tracked with no properties rather than an empty set.
				if (_primaryButtonAnalyticsDictionary != null && _primaryButtonAnalyticsDictionary.Count > 0)
				{
					_analyticsService.TrackEvent(_primaryButtonAnalyticsEvent, _primaryButtonAnalyticsDictionary);
				}
				else
				{
					_analyticsService.TrackEvent(_primaryButtonAnalyticsEvent, null);
				}
			}

			// Same order as the secondary button: track the event, request close, then run the
			// action.
			RequestClose?.Invoke(null);
			if (_primaryButtonAction == null)
			{
				return Task.CompletedTask;
			}
			// The action receives this view model's navigation service, not one supplied by the
			// caller.
			return _primaryButtonAction?.Invoke(_navigationService);

		}

		/// <summary>
		/// Determines whether this instance [can close dialog].
		/// </summary>
		/// <returns><c>true</c> if this instance [can close dialog]; otherwise, <c>false</c>.</returns>
		public bool CanCloseDialog()
		{
			// The dialog never blocks a close request, so both buttons always dismiss it.
			return true;
		}

		/// <summary>
		/// Called when [dialog closed].
		/// </summary>
		public void OnDialogClosed()
		{

		}

		/// <summary>
		/// Called when [dialog opened].
		/// </summary>
		/// <param name="parameters">The parameters.</param>
		public void OnDialogOpened(IDialogParameters parameters)
		{
			// Text values are read once, when the dialog opens. Later changes to the caller's
			// parameters are not picked up.
			Message = parameters.GetValue<string>("Message");
			Title = parameters.GetValue<string>("Title");
			PrimaryButtonText = parameters.GetValue<string>("PrimaryButtonText");
			SecondaryButtonText = parameters.GetValue<string>("SecondaryButtonText");

			// These keys carry the leading underscore and must match the caller's keys exactly. A
			// missing key leaves the field at its default (null), which the tap handlers treat as
			// no action and no event.
			_primaryButtonAction = parameters.GetValue<Func<INavigationService, Task>>("_primaryButtonAction");
			_secondaryButtonAction = parameters.GetValue<Func<INavigationService, Task>>("_secondaryButtonAction");
			_primaryButtonAnalyticsEvent = parameters.GetValue<string>("_primaryButtonAnalyticsEvent");
			_primaryButtonAnalyticsDictionary = parameters.GetValue<Dictionary<string, object>>("_primaryButtonAnalyticsDictionary");
			_secondaryButtonAnalyticsEvent = parameters.GetValue<string>("_secondaryButtonAnalyticsEvent");
			_secondaryButtonAnalyticsDictionary = parameters.GetValue<Dictionary<string, object>>("_secondaryButtonAnalyticsDictionary");

			// If the caller omits this key, the alignment falls back to the enum's default value,
			// TextAlignment.Start.
			MessageHorizontalTextAlignment = parameters.GetValue<TextAlignment>("MessageHorizontalTextAlignment");
			Image = parameters.GetValue<string>("Image");
			// The image is shown only when a name was given. For example, " " or a missing key
			// hides it.
			ShowImage = !string.IsNullOrWhiteSpace(Image);

		}

        #endregion

    }
}
