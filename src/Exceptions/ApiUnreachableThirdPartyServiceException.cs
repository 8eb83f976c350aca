/*
 * Reports an unreachable external service as HTTP 422, inherited from
 * ApiInvalidOperationException, with code UnreachableThirdPartyService (9).
 */
using Jalvavik.Api.Core.Enums;

namespace Jalvavik.Api.Core.Exceptions
{
    public class ApiUnreachableThirdPartyServiceException : ApiInvalidOperationException
    {
        public ApiUnreachableThirdPartyServiceException(string message) : base(ResponseErrorCode.UnreachableThirdPartyService,
            message)
        {
        }
    }
}
