/*
 * Raises HTTP 500 with code Fatal (7) and the caller's message.
 */
using Jalvavik.Api.Core.Enums;

namespace Jalvavik.Api.Core.Exceptions
{
    public class ApiFatalException : ApiException
    {
        public ApiFatalException(string message) : base(500, ResponseErrorCode.Fatal, message)
        {
        }
    }
}
