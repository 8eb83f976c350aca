/*
 * Converts between typed API responses and plain response messages through ApiResponseFactory,
 * passing only the error code and message across.
 */
using Microsoft.AspNetCore.Http;
using Jalvavik.Api.Core.Abstract;
using Jalvavik.Api.Core.Response.Factory;
using System;

namespace Jalvavik.Api.Core.Response.Extensions
{
    public static class ResponseExtensions
    {
        /// <summary>
        /// Any typed payload is dropped, and only ErrorCode and Message reach the new message.
        /// </summary>
        public static IApiResponseMessage AsResponseMessage<TResponse>(this IApiResponse<TResponse> apiResponse)
            where TResponse : BaseApiResponseDto
            => ApiResponseFactory.Create(apiResponse.ErrorCode, apiResponse.Message);

        /// <summary>
        /// The payload is default(TResponse), so callers get the copied code and message but no
        /// data.
        /// </summary>
        public static IApiResponse<TResponse> AsResponse<TResponse>(this IApiResponseMessage apiResponse)
            where TResponse : BaseApiResponseDto
            => ApiResponseFactory.Create<TResponse>(apiResponse.ErrorCode, default(TResponse), apiResponse.Message);
    }
}
