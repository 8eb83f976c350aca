/*
 * Concrete API exception taking either a raw numeric and text code or an enum, which
 * Convert.ToInt32 and ToString split into both, e.g. ResponseErrorCode.NotFound becomes 4 and
 * "NotFound".
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Jalvavik.Api.Core.Exceptions
{
    public class ApiException : BaseApiException
    {
        public ApiException(int statusCode, int errorCode, string errorCodeStr, string message) : base(statusCode, errorCode, errorCodeStr,
            message)
        {
        }

        public ApiException(int statusCode, Enum errorCodeEnum, string message) : base(statusCode, Convert.ToInt32(errorCodeEnum),
            errorCodeEnum.ToString(), message)
        {
        }
    }
}
