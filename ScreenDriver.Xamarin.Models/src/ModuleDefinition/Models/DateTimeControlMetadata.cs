/*
 * Configures a date or time picker with minimum and maximum dates, each also settable through a
 * model path. Unset DateTime fields hold DateTime.MinValue.
 */
using System;
using ScreenDriver.Xamarin.Models.Enums;

namespace ScreenDriver.Xamarin.Models.ModuleDefinition.Models
{
    public class DateTimeControlMetaData
    {
        public DateTimeType Type { get; set; }
        public DateTime MaximumDate { get; set; }
        public string MaximumDatePath { get; set; }
        public DateTime MinimumDate { get; set; }
        public string MinimumDatePath { get; set; }
    }
}
