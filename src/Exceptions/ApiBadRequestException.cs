/*
 * Raises HTTP 400 with code BadRequest (5) and the caller's message.
 */
using Jalvavik.Api.Core.Enums;

namespace Jalvavik.Api.Core.Exceptions
{
    public class ApiBadRequestException : ApiException
    {
        public ApiBadRequestException(string message) : base(400, ResponseErrorCode.BadRequest, message)
        {
        }
    }
}
