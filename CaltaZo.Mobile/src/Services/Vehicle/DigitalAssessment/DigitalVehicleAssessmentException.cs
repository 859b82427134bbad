using System;

namespace CaltaZo.Mobile.Services.Vehicle.DigitalAssessment
{
    public class DigitalVehicleAssessmentException : Exception
    {
        public DigitalVehicleAssessmentException(string message) : base(message)
        {
        }
    }
}
