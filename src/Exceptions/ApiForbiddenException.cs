/*
 * Raises HTTP 403 with code Forbidden (3) and the caller's message.
 */
using System.Text.Json;
using Jalvavik.Api.Core.Enums;

namespace Jalvavik.Api.Core.Exceptions
{
    public class ApiForbiddenException : ApiException
    {
        public ApiForbiddenException(string message) : base(403, ResponseErrorCode.Forbidden, message)
        {
        }
    }
}
