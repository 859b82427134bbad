/*
 * Common result shape of a service response: a success flag, flags for validation, authorization
 * and authentication failures, the HTTP status code and an Error object.
 */
using CaltaZo.Mobile.Framework.Models.Base;
using System.Net;

namespace CaltaZo.Mobile.Framework.Interfaces.Model
{
    public interface IBaseResponseModel
    {
        bool Successfull { get; set; }
        bool IsValidationError { get; set; }
        bool IsAuthorizationError { get; set; }
        bool IsAuthenticationError { get; set; }
        HttpStatusCode HttpStatusCode { get; set; }
        Error Error { get; set; }
    }
}
