/*
 * Reports a failed operation as HTTP 422 with code Failed (2).
 */
using Jalvavik.Api.Core.Enums;

namespace Jalvavik.Api.Core.Exceptions
{
    public class ApiFailedException : ApiInvalidOperationException
    {
        public ApiFailedException(string message) : base(ResponseErrorCode.Failed, message)
        {
        }
    }
}
