/*
 * Signals a duplicate as HTTP 422, via ApiInvalidOperationException, with code AlreadyExist (6).
 */
using System.Text.Json;
using Jalvavik.Api.Core.Enums;

namespace Jalvavik.Api.Core.Exceptions
{
    public class ApiAlreadyExistException : ApiInvalidOperationException
    {
        public ApiAlreadyExistException(string message) : base(ResponseErrorCode.AlreadyExist, message)
        {
        }
    }
}
