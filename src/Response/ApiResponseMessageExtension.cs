/*
 * Turns an API response message into an MVC action result by choosing an ApiControllerResponses
 * helper from its error code. Success, NotFound, Forbidden and Unauthorized each map to their
 * matching response. Any other code, or an ErrorCode that does not match ResponseErrorCode (such
 * as null), falls back to the unauthorized response.
 */
using Microsoft.AspNetCore.Mvc;
using Jalvavik.Api.Core.Enums;

namespace Jalvavik.Api.Core.Response
{
    /// <summary>
    /// AsActionResult has no this modifier, so it is called as
    /// ApiResponseMessageExtension.AsActionResult(response), not on the message.
    /// </summary>
    public static class ApiResponseMessageExtension
    {
        /// <summary>
        /// Returns the action result.
        /// </summary>
        /// <param name="response">The response message.</param>
        /// <returns></returns>
        public static IActionResult AsActionResult(IApiResponseMessage response)
            => (response.ErrorCode is ResponseErrorCode errorCode)
            ? errorCode switch
            {
                ResponseErrorCode.Success => ApiControllerResponses.OkResponse(response),
                ResponseErrorCode.NotFound => ApiControllerResponses.NotFoundResponse(response),
                ResponseErrorCode.Forbidden => ApiControllerResponses.ForbiddenResponse(response),
                ResponseErrorCode.Unauthorized => ApiControllerResponses.UnauthorizedResponse(response),
                _ => ApiControllerResponses.UnauthorizedResponse(response),
            }
                       : ApiControllerResponses.UnauthorizedResponse(response);
    }
}
