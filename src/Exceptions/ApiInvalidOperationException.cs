/*
 * Fixes the HTTP status at 422 for every constructor; the message-only one uses code
 * InvalidOperation (10), while subclasses such as AlreadyExist, Failed and
 * UnreachableThirdPartyService supply their own enum code.
 */
using System;
using Jalvavik.Api.Core.Enums;

namespace Jalvavik.Api.Core.Exceptions
{
    public class ApiInvalidOperationException : ApiException
    {
        public ApiInvalidOperationException(int errorCode, string errorCodeStr, string message) : base(422,
            errorCode, errorCodeStr, message)
        {
        }

        public ApiInvalidOperationException(Enum errorCodeEnum, string message) : base(422, errorCodeEnum, message)
        {
        }

        public ApiInvalidOperationException(string message) : this(ResponseErrorCode.InvalidOperation, message)
        {

        }
    }
}
