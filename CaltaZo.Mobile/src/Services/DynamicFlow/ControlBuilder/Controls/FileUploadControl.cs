/*
 * Lets the user gather files through a dialog, shows them in a list, and uploads them when
 * CONTINUE is pressed. GetView keeps the service provider, reads the metadata and returns a layout
 * with the file list view above the button. The list is bound to one shared collection, which the
 * add dialog callback, the remove command and the upload all use. On CONTINUE each file is turned
 * into a StreamPart, and the upload path and reference are resolved from the data model or the
 * metadata. The upload result is recorded for IsValid, and the flow's command then runs.
 */
#nullable enable
using CaltaZo.Mobile.Controls;
using CaltaZo.Mobile.Controls.FileUploadControl;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Framework.Extensions;
using CaltaZo.Mobile.Services.Api.ClaimFileUpload;
using CaltaZo.Mobile.Services.DynamicFlow.ControlBuilder.Helpers;
using CaltaZo.Mobile.Services.ServiceHelpers;
using Prism.Services.Dialogs;
using Refit;
using ScreenDriver.Xamarin.Models.ModuleDefinition.Models;
using Serilog;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Services.DynamicFlow.ControlBuilder.Controls
{
    [ExcludeFromCodeCoverage]
    public class FileUploadControl : FlowControlBase
    {
        private readonly IFileUploadService _fileUploadService;
        /// <summary>
        /// The one collection that the view binding, the add and remove commands and the upload
        /// loop all read or change.
        /// </summary>
        private readonly ObservableCollection<FileData> _fileItems;
        private FileUploadControlMetadata? _metadata;
        private ServiceProvider _serviceProvider = null!;
        /// <summary>
        /// False until an upload completes, and set back to false when an upload fails.
        /// </summary>
        private bool _uploadSucceeded;
        private FileUploadControlView _view = null!;

        public FileUploadControl(IEnumerable<Type> validatorTypes, IFileUploadService fileUploadService) : base(validatorTypes)
        {
            _fileUploadService = fileUploadService;
            _fileItems = new ObservableCollection<FileData>();
        }

        /// <summary>
        /// The page counts as valid only once CONTINUE has uploaded successfully. Adding files
        /// alone does not make it valid.
        /// </summary>
        public override bool IsValid()
        {
            return _uploadSucceeded;
        }

        public override Task<View> GetView(CaltaZo.Mobile.Services.ServiceHelpers.ServiceProvider services, ICommand? command = null, bool isGoingBack = false)
        {
            _serviceProvider = services;

            _metadata = GetMetadata<FileUploadControlMetadata>();
            StackLayout layout = new StackLayout();

            _view = new FileUploadControlView
            {
                Title = _controlDefinition.Label,
                ButtonText = _metadata.ButtonText
            };

            // The binding has no path and uses the collection itself as its source, so the view's
            // Items receives this same ObservableCollection instance.
            _view.SetBinding(FileUploadControlView.ItemsProperty, new Binding
            {
                Mode = BindingMode.TwoWay,
                Source = _fileItems
            });

            _view.ButtonCommand = new Command(ButtonCommandExecute);
            _view.RemoveItemCommand = new Command(RemoveItemCommandExecute);

            OUTButton submitButton = new OUTButton
            {
                Text = "CONTINUE",
                Style = ButtonColorStyleMapper.GetStyle(ScreenDriver.Xamarin.Models.Enums.ControlColor.Secondary),
                HorizontalOptions = LayoutOptions.EndAndExpand,
                VerticalOptions = LayoutOptions.End,
                Padding = ControlStyles.ButtonPadding,
                Margin = new Thickness(30, 0)
            };
            layout.Children.Add(_view);
            layout.Children.Add(submitButton);
            
            submitButton.Command = new AsyncCommand(async () =>
            {
                // With no files, an error is shown and the method returns before the upload and
                // before the flow command runs.
                if (_fileItems?.Count < 1)
                {
                    _view.ErrorText = "You have not uploaded any documents.";
                    return;
                }
                // The loading popup is hidden in the finally block, so it also closes when the
                // upload throws.
                await services.PopupNavigation.ShowLoading("Uploading documents");

                try
                {
                    var data = new List<StreamPart>();

                    foreach (var fileItem in _fileItems)
                    {
                        // A missing buffer stream is created so that the length check below has a
                        // stream to test.
                        if (fileItem.MStream == null)
                            fileItem.MStream = new MemoryStream();
                        // On a first attempt MStream is empty, so the picked stream is copied into
                        // it and rewound, and the original part is sent. On a later press after a
                        // failed upload, MStream already holds the data, so a new StreamPart over
                        // it is rewound and sent instead.
                        if (fileItem.MStream.CanRead && fileItem.MStream.Length > 0)
                        {
                            fileItem.File = new StreamPart(fileItem.MStream, fileItem.FileName);
                            fileItem.File.Value.Position = 0;
                        }
                        else
                        {
                            await fileItem.File.Value.CopyToAsync(fileItem.MStream);
                            fileItem.File.Value.Position = 0;
                        }
                        data.Add(fileItem.File);
                    }

                    string uploadPath = "";
                    // A value at UploadModelPath in the data model takes precedence over the fixed
                    // UploadPath from the metadata.
                    if (_metadata.UploadModelPath != null && _dataModel.KeyExistsWithValue(_metadata.UploadModelPath))
                    {
                        uploadPath = (_dataModel[_metadata.UploadModelPath]).ToString()!;
                    }
                    else
                    {
                        uploadPath = _metadata.UploadPath.ToString()!;
                    }

                    // The second argument is the data model value at ReferenceModelPath, converted
                    // to text.
                    await _fileUploadService.UploadFile(uploadPath, _dataModel[_metadata.ReferenceModelPath].ToString()!, data);
                    _uploadSucceeded = true;
                }
                catch (Exception e)
                {
                    Log.Error(e, "Failed to up load claim documents");
                    _uploadSucceeded = false;
                    _view.ErrorText = "Failed to upload claim documents, please try again.";
                }
                finally
                {
                    await services.PopupNavigation.HideLoading();
                }

                // This runs after the try/finally, so the flow command is executed even when the
                // upload failed.
                command?.Execute(null);
            });
            return Task.FromResult<View>(layout);
        }

        /// <summary>
        /// The parameter is the FileData item passed by the view's remove command. A value of any
        /// other type makes the cast throw.
        /// </summary>
        private void RemoveItemCommandExecute(object obj)
        {
            var item = (FileData)obj;

            _fileItems.Remove(item);
        }

        private void ButtonCommandExecute()
        {
            // The limit of five is checked against the current count before the dialog opens.
            // Every file the dialog returns is then added.
            if (_fileItems.Count >= 5)
            {
                _view.ErrorText = "A maximum of 5 photos are allowed.";
                return;
            }
            _serviceProvider.DialogService.ShowDialog("FileUploadTypeDialog", dialogResult =>
            {
                try
                {
                    // The dialog is expected to return a List<FileData> under "File". Any other
                    // value gives null, and the list is left unchanged.
                    var fileDataLst = dialogResult.Parameters["File"] as List<FileData>;
                    if (fileDataLst != null)
                    {
                        foreach (var item in fileDataLst)
                        {
                            // Each picked file is copied into a new FileData with a fresh
                            // StreamPart over the same stream. MStream is left unset, so the
                            // upload loop creates and fills it.
                            _fileItems.Add(new FileData
                            {
                                FileName = item.FileName,
                                File = new StreamPart(item.File.Value, item.FileName),
                                FileSize = item.FileSize
                            });
                        }
                        // The earlier error message is cleared once new files arrive.
                        _view.ErrorText = "";
                    }
                }
                catch(Exception e)
                {
                    Log.Error(e, "Something went wrong creating the FileData object from the stream.");
                }
            });
        }
    }
}
