/*
 * Raises HTTP 409 with code Constraint (8) and the caller's message.
 */
using Jalvavik.Api.Core.Enums;

namespace Jalvavik.Api.Core.Exceptions
{
    public class ApiConstraintException : ApiException
    {
        public ApiConstraintException(string message) : base(409, ResponseErrorCode.Constraint, message)
        {
        }
    }
}
