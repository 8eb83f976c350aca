/*
 * Raises HTTP 401 with code Unauthorized (1) and the caller's message.
 */
using System.Text.Json;
using Jalvavik.Api.Core.Enums;

namespace Jalvavik.Api.Core.Exceptions
{
    public class ApiUnauthorizedException : ApiException
    {
        public ApiUnauthorizedException(string message) : base(401, ResponseErrorCode.Unauthorized, message)
        {
        }
    }
}
