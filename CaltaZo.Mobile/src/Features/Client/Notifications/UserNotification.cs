/*
 * Describes a notification shown to the user as a bindable set of values: a style, a background
 * image, a title and description, up to two buttons with their commands, a close command, a
 * dismissibility flag, item rows and a feature name. Every property except Key goes through
 * Prism's SetProperty, which raises a change notification only when the new value differs from the
 * stored one. A view bound to an instance therefore refreshes when any of those properties is
 * reassigned. The class runs no logic of its own; what the buttons and the close action do comes
 * from the ICommand instances its creator assigns.
 */
using System.Collections.Generic;
using System.Windows.Input;
using CaltaZo.Mobile.Services.Api.Notifications.Enums;
using CaltaZo.Mobile.Services.Api.Notifications.Models;
using Xamarin.Forms;
using Prism.Mvvm;

namespace CaltaZo.Mobile.Features.Client.Notifications
{
    public sealed class UserNotification : BindableBase
    {
        private NotificationStyle _notificationStyle;
        private ImageSource _backgroundImage;
        private string _title;
        private string _description;
        private string _primaryButtonText;
        private ICommand _primaryButtonCommand;
        private string _secondaryButtonText;
        private ICommand _secondaryButtonCommand;
        private ICommand _closeCommand;
        private bool _notDismissible;
        private List<NotificationItemRow> _notificationItemRows;
        private string _feature;

        /// <summary>
        /// Key is a plain auto-property, so unlike the other members it raises no change
        /// notification when set.
        /// </summary>
        public string Key { get; set; }

        public NotificationStyle NotificationStyle
        {
            get => _notificationStyle;
            set => SetProperty(ref _notificationStyle, value);
        }

        public ImageSource BackgroundImage
        {
            get => _backgroundImage;
            set => SetProperty(ref _backgroundImage, value);
        }

        public string Title
        {
            get => _title;
            set => SetProperty(ref _title, value);
        }

        public string Description
        {
            get => _description;
            set => SetProperty(ref _description, value);
        }

        public string PrimaryButtonText
        {
            get => _primaryButtonText;
            set => SetProperty(ref _primaryButtonText, value);
        }

        public ICommand PrimaryButtonCommand
        {
            get => _primaryButtonCommand;
            set => SetProperty(ref _primaryButtonCommand, value);
        }

        public string SecondaryButtonText
        {
            get => _secondaryButtonText;
            set => SetProperty(ref _secondaryButtonText, value);
        }

        public ICommand SecondaryButtonCommand
        {
            get => _secondaryButtonCommand;
            set => SetProperty(ref _secondaryButtonCommand, value);
        }

        public ICommand CloseCommand
        {
            get => _closeCommand;
            set => SetProperty(ref _closeCommand, value);
        }

        public bool NotDismissible
        {
            get => _notDismissible;
            set => SetProperty(ref _notDismissible, value);
        }

        /// <summary>
        /// SetProperty compares the list reference, so adding rows to or removing rows from the
        /// current list raises no notification; assign a new list to refresh bindings.
        /// </summary>
        public List<NotificationItemRow> NotificationItemRows
        {
            get => _notificationItemRows;
            set => SetProperty(ref _notificationItemRows, value);
        }

        public string Feature
        {
            get => _feature;
            set => SetProperty(ref _feature, value);
        }
    }
}
