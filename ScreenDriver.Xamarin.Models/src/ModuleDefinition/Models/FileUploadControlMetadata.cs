/*
 * Settings for a file upload control: button text, the Uri to upload to, and two model paths.
 */
using System;

namespace ScreenDriver.Xamarin.Models.ModuleDefinition.Models
{
    public class FileUploadControlMetadata
    {
        public string ButtonText { get; set; }
        public Uri UploadPath { get; set; }
        public string UploadModelPath { get; set; }
        public string ReferenceModelPath { get; set; }
    }
}
