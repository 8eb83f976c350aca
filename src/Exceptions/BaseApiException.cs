/*
 * Exception that carries an HTTP status, a numeric error code and its text name next to the
 * message; all three are set once in the constructor and read-only afterward.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Jalvavik.Api.Core.Exceptions
{
    public abstract class BaseApiException : Exception
    {
        public int StatusCode { get; }
        public int ErrorCode { get; }
        public string ErrorCodeStr { get; }

        public BaseApiException(int statusCode, int errorCode, string errorCodeStr, string message) : base(message)
        {
            StatusCode = statusCode;
            ErrorCode = errorCode;
            ErrorCodeStr = errorCodeStr;
        }
    }
}
