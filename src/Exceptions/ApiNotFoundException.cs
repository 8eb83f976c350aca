/*
 * Raises HTTP 404 with code NotFound (4) and the caller's message.
 */
using Jalvavik.Api.Core.Enums;

namespace Jalvavik.Api.Core.Exceptions
{
    public class ApiNotFoundException : ApiException
    {
        public ApiNotFoundException(string message) : base(404, ResponseErrorCode.NotFound, message)
        {
        }
    }
}
