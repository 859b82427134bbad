/*
 * Answers WebView requests that need the user or the system: page permission prompts, file
 * choosing and location access. Permission and location requests each show a dialog whose buttons
 * grant or deny them. File choosing stores the page's callback and a camera output URI in static
 * fields of MainActivity, then starts a chooser with request code 10023, so the activity result
 * handler can find both when the chooser returns. The context is used for dialogs and the file
 * provider URI; the activity is used for the UI thread, the storage folder and starting the
 * chooser.
 */
using Android;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Provider;
using Android.Webkit;
using AndroidX.AppCompat.App;
using AndroidX.Core.Content;
using Xamarin.Essentials;
using AlertDialog = AndroidX.AppCompat.App.AlertDialog;
using Console = System.Console;
using DateTime = System.DateTime;
using Exception = System.Exception;
using Uri = Android.Net.Uri;

namespace CaltaZo.Mobile.Droid.CustomRenderers
{
    public class CustomChromeClient : WebChromeClient
    {
        private readonly Context _context;
        private readonly Activity mActivity;

        private PermissionStatus _status;

        public CustomChromeClient(Context context, Activity activity)
        {
            _context = context;
            mActivity = activity;

        }
        public override void OnPermissionRequest(PermissionRequest request)
        {
                 // On API levels below 21 the request gets no dialog and is neither granted nor
                 // denied.
                 if ((int)Build.VERSION.SdkInt >= 21)
                                {
                                    mActivity.RunOnUiThread(() =>
                                    {
                                        var resources = request.GetResources();
                                        AlertDialog.Builder builder = new AlertDialog.Builder(_context);
                                        // The dialog cannot be cancelled, so the user must choose
                                        // Allow or Disallow; Allow grants exactly the resources
                                        // the page asked for.
                                        builder.SetTitle("Permission")
                                            .SetMessage(request.Origin + " would like to use " + string.Join(", ", resources))
                                            .SetCancelable(false)
                                            .SetPositiveButton("Allow", (sender, args) =>
                                            {
                                                request.Grant(resources);
                                            })
                                            .SetNegativeButton("Disallow", (sender, args) =>
                                            {
                                                request.Deny();
                                            });

                                        var alert = builder.Create();
                                        alert.Show();
                                    });
                                }           

        }

        public override bool OnShowFileChooser(WebView webView, IValueCallback filePathCallback, FileChooserParams fileChooserParams)
        {
            try
            {
                // Stored statically so the activity result handler can hand the chosen file or
                // captured photo back to the page.
                MainActivity.UploadToWebViewCallback = filePathCallback;
                
                // Camera photos go to an APP folder under the app's external Pictures directory,
                // created on first use.
                var file = new Java.IO.File(
                    ((Android.Content.Context)mActivity).GetExternalFilesDir(Environment.DirectoryPictures), "APP");

                if (!file.Exists())
                {
                    file.Mkdirs();
                }
                // The name comes from the current tick count, e.g. IMG_638000000000000000.jpg, so
                // captures taken at different times get different names.
                var myFile = new Java.IO.File(file + Java.IO.File.Separator + "IMG_"
                                              + DateTime.Now.Ticks + ".jpg");
                // The authority is the package name plus .fileprovider and must match a
                // FileProvider declared in the manifest; otherwise GetUriForFile throws and the
                // catch below returns false.
                MainActivity.imageUri = AndroidX.Core.Content.FileProvider.GetUriForFile(_context, AppInfo.PackageName + ".fileprovider",myFile);

                var captureIntent = new Intent(MediaStore.ActionImageCapture);
                captureIntent.PutExtra(MediaStore.ExtraOutput, MainActivity.imageUri);

                var i = new Intent(Intent.ActionGetContent);
                i.AddCategory(Intent.CategoryOpenable);
                // Any type is allowed here, then narrowed to images and PDFs through the extra
                // MIME types.
                i.SetType("*/*");
                var mimeTypes = new[]
                {
                    "image/*" ,"application/pdf"
                };
                i.PutExtra(Intent.ExtraMimeTypes, mimeTypes);

                var chooserIntent = Intent.CreateChooser(i, "Choose image");
                if (chooserIntent != null)
                {
                    // The camera intent is offered as an extra entry beside the document picker.
                    chooserIntent.PutExtra(Intent.ExtraInitialIntents, new IParcelable[] { captureIntent });
                    mActivity.StartActivityForResult(chooserIntent, 10023);
                }
                // True tells the WebView the request is handled; it is returned even when
                // CreateChooser gave null and nothing was started.
                return true;
            }
            catch (Exception ex)
            {
                // On any failure only the message is logged, and false is returned.
                Console.WriteLine(ex.Message);
                return false;
            }
        }

        public override void OnGeolocationPermissionsShowPrompt(string origin, GeolocationPermissions.ICallback callback)
        {
            // Unlike the permission dialog, this one is built on the calling thread and stays
            // cancelable; the last false passed to Invoke means the choice is not remembered for
            // later requests.
            AlertDialog.Builder builder = new AlertDialog.Builder(_context);
            builder.SetTitle("Location")
                .SetMessage(origin + " would like to use your current location")
                .SetPositiveButton("Allow", (sender, args) =>
                {
                    callback.Invoke(origin, true, false);
                })
                .SetNegativeButton("Disallow", (sender, args) =>
                {
                    callback.Invoke(origin, false, false);
                });

            var alert = builder.Create();
            alert.Show();
        }
    }
}
