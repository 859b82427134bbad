/*
 * One vehicle model from the make-and-year lookup: range, code, order and year.
 */
using System;

namespace CaltaZo.Mobile.Services.Api.SmartDrive
{
    public class VehicleModels
    {
        public string Range { get; set; }
        public string Code { get; set; }
        public int Order { get; set; }
        public int Year { get; set; }
    }
}
