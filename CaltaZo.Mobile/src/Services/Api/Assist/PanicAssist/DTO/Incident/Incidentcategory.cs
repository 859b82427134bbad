/*
 * Incident category with a nullable double id and a description.
 */
using System;

namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO.Incident
{
    public class Incidentcategory
    {
        public Double? Id { get; set; }

        public string Description { get; set; }
    }
}
