/*
 * Carries a failed HTTP call's status code, its raw response content and an optional error
 * description from the server next to the exception message, so callers can branch on the status.
 */
using System;
using System.Net;

namespace Torraria.Services.Exceptions
{
    public class ApiException : Exception
    {
        public HttpStatusCode ResultHttpStatusCode { get; }

        public object ResultContent { get; }

        public string DetailedErrorMessage { get; }

        public ApiException(string message, HttpStatusCode resultHttpStatusCode, object resultContent, string detailedErrorMessage = "")
            : base(message)
        {
            ResultHttpStatusCode = resultHttpStatusCode;
            ResultContent = resultContent;
            DetailedErrorMessage = detailedErrorMessage;
        }
    }
}
