/*
 * Opens the system picker for a phone contact and returns the result to a callback.
 * OpenContactPicker stores the callback in a static field and starts the picker with request code
 * 101. The hosting activity must pass its results to ActivityResult, which invokes the callback
 * with the picked URI, or with null when no data came back.
 */
using System;
using Plugin.CurrentActivity;

namespace CaltaZo.Mobile.Droid.Services.Contacts
{
    class IntentHelper
    {
        private const int CONTACT_PICKER_INTENT = 101;

        private static Action<Android.Net.Uri> _contactPickerCallback;

        public static bool IsMobileIntent(int code) => code == CONTACT_PICKER_INTENT;

        private static Android.App.Activity CurrentActivity => CrossCurrentActivity.Current.Activity;

        public static void ActivityResult(int requestCode, Android.Content.Intent data)
        {
            if (requestCode == CONTACT_PICKER_INTENT)
            {
                if (_contactPickerCallback == null)
                    return;

                _contactPickerCallback?.Invoke(data?.Data);
            }
        }

        public static void OpenContactPicker(Action<Android.Net.Uri> callback)
        {
            // Each call replaces the previous callback, and the callback is not cleared after it
            // runs.
            _contactPickerCallback = callback;

            Android.Content.Intent intent = new Android.Content.Intent(
                Android.Content.Intent.ActionPick,
                Android.Provider.ContactsContract.CommonDataKinds.Phone.ContentUri
            );
            CurrentActivity.StartActivityForResult(intent, CONTACT_PICKER_INTENT);
        }
    }
}
