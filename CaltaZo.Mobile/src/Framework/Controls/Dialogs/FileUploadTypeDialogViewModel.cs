using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using CaltaZo.Mobile.Controls.FileUploadControl;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Helpers.FileUploadHelper;
using NativeMedia;
using Prism.Services.Dialogs;
using Rg.Plugins.Popup.Contracts;
using Serilog;

namespace CaltaZo.Mobile.Framework.Controls.Dialogs
{
    /// <summary>
    /// Asks where an upload comes from: the camera, the photo gallery or the device's files. The
    /// chosen files go back to the caller under "File"; cancelling returns nothing.
    /// </summary>
    public class FileUploadTypeDialogViewModel : BaseViewModel, IDialogAware
    {
        /// <summary>
        /// Callers accept at most five files in all.
        /// </summary>
        private const int FileLimit = 5;

        private readonly IFileUploadHelper _fileUploadHelper;

        public FileUploadTypeDialogViewModel(IFileUploadHelper fileUploadHelper, IPopupNavigation popupNavigation) : base(popupNavigation)
        {
            _fileUploadHelper = fileUploadHelper;

            CameraCommand = new AsyncCommand(() => Choose(() => _fileUploadHelper.TakePhoto()));
            GalleryCommand = new AsyncCommand(() => Choose(() => _fileUploadHelper.UploadMultipleMediaFiles(MediaFileType.Image, FileLimit)));
            FileCommand = new AsyncCommand(() => Choose(async () =>
            {
                var file = await _fileUploadHelper.ChooseFile();
                return file == null ? null : new List<FileData> { file };
            }));
            CancelCommand = new Xamarin.Forms.Command(() => RequestClose?.Invoke(new DialogParameters()));
        }

        public ICommand CameraCommand { get; }
        public ICommand GalleryCommand { get; }
        public ICommand FileCommand { get; }
        public ICommand CancelCommand { get; }

        public event Action<IDialogParameters> RequestClose;

        private async Task Choose(Func<Task<List<FileData>>> choose)
        {
            var parameters = new DialogParameters();
            try
            {
                var files = await choose();
                if (files != null)
                {
                    parameters.Add("File", files);
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Unable to choose a file to upload");
            }

            RequestClose?.Invoke(parameters);
        }

        public bool CanCloseDialog() => true;

        public void OnDialogClosed()
        {
        }

        public void OnDialogOpened(IDialogParameters parameters)
        {
        }
    }
}
