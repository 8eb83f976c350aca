/*
 * Builds every response shape the API returns from an error-code enum, an optional message and an
 * optional payload. Each overload only forwards to the static Create of one response type: single
 * DTO, DTO list, paged list, browsed list, or a raw paged list of dynamic items. Overloads without
 * a payload pass null for it. The two paging overloads with totalCount, begin and count are the
 * only ones that compute anything, deriving the next offset and the page count before forwarding.
 */
using System;
using Jalvavik.Api.Core.Abstract;
using Jalvavik.Api.Core.Enums;
using System.Collections.Generic;
using System.Linq;
using YAXLib.Attributes;
using YAXLib.Enums;
using System.Text.Json.Serialization;
using YAXLib;

namespace Jalvavik.Api.Core.Response.Factory
{
    public static class ApiResponseFactory
    {
        /// <summary>
        /// Message-only result: there is no payload slot at all, just the code and optional text.
        /// </summary>
        public static IApiResponseMessage Create(Enum errorCode,
            string? message = null)
        {
            return ApiResponseMessage.Create(errorCode, message);
        }

        public static IApiResponse<T> Create<T>(Enum errorCode,
            string? message = null)
            where T : BaseApiResponseDto
        {
            // Typed response with an explicit null payload, for reporting a code without a DTO.
            return ApiResponse<T>.Create(errorCode, response: null, message: message);
        }

        public static IApiResponse<T> Create<T>(Enum errorCode,
            T? response,
            string? message = null)
            where T : BaseApiResponseDto
        {
            return ApiResponse<T>.Create(errorCode, response: response, message: message);
        }

        public static IApiListResponse<T> CreateListResponse<T>(Enum errorCode,
            string? message = null)
            where T : BaseApiResponseDto
        {
            // List variant; the payload is a sequence of DTOs, passed as null here rather than as
            // an empty sequence.
            return ApiListResponse<T>.Create(errorCode, response: null, message: message);
        }

        public static IApiListResponse<T> CreateListResponse<T>(Enum errorCode,
            IEnumerable<T>? response,
            string? message = null)
            where T : BaseApiResponseDto
        {
            return ApiListResponse<T>.Create(errorCode, response: response, message: message);
        }

        public static IApiPagedListResponse<T> CreatePagedListResponse<T>(Enum errorCode,
            string? message = null)
            where T : BaseApiResponseDto
        {
            // Paged, browsed and raw Create methods take the payload before the error code, the
            // reverse of ApiResponse and ApiListResponse, so keep the named response argument when
            // editing these calls.
            return ApiPagedListResponse<T>.Create(response: null, errorCode, message: message);
        }

        public static IApiPagedListResponse<T> CreatePagedListResponse<T>(Enum errorCode,
            IEnumerable<T>? response,
            string? message = null)
            where T : BaseApiResponseDto
        {
            return ApiPagedListResponse<T>.Create(response: response, errorCode, message: message);
        }

        public static IApiPagedListResponse<T> CreatePagedListResponse<T>(Enum errorCode,
            IEnumerable<T>? response, int totalCount, int begin, int count, string? message = null)
            where T : BaseApiResponseDto
        {
            // Indices are item offsets, not page numbers. Example: totalCount 45, begin 40, count
            // 10 gives nextIndex 45 and totalPages 5.
            // Capped at totalCount, so on the last page nextIndex equals totalCount.
            var nextIndex = Math.Min(begin + count, totalCount);
            // The double cast keeps the fraction so that Ceiling counts a partial last page;
            // totalCount 0 gives 0 pages and nextIndex 0.
            var totalPages = (int)Math.Ceiling((double)totalCount / count);
            // Positional order here is payload, total count, page count, next offset, then begin,
            // followed by the code.
            return ApiPagedListResponse<T>.Create(response, totalCount, totalPages, nextIndex, begin,
                errorCode,
                message: message);
        }

        public static IApiBrowsedListResponse<T> CreateBrowsedListResponse<T>(Enum errorCode,
            string? message = null)
            where T : BaseApiResponseDto
        {
            return ApiBrowsedListResponse<T>.Create(response: null, errorCode, message: message);
        }

        public static IApiBrowsedListResponse<T> CreateBrowsedListResponse<T>(Enum errorCode,
            IEnumerable<T>? response,
            string? message = null)
            where T : BaseApiResponseDto
        {
            return ApiBrowsedListResponse<T>.Create(response: response, errorCode, message: message);
        }

        public static IApiBrowsedListResponse<T> CreateBrowsedListResponse<T>(Enum errorCode,
            IEnumerable<T>? response,
            long? currentIndex,
            long? previousIndex,
            long? nextIndex,
            string? message = null)
            where T : BaseApiResponseDto
        {
            // Browsed indices are long and nullable and pass through unchanged; unlike the paged
            // overload, nothing is derived from them.
            return ApiBrowsedListResponse<T>.Create(response, currentIndex, previousIndex, nextIndex, errorCode,
                message: message);
        }

        public static IApiPagedListRawResponse CreatePagedListRawResponse(Enum errorCode,
            string? message = null)
        {
            // Raw variants carry IEnumerable<dynamic> items and have no BaseApiResponseDto
            // constraint.
            return ApiPagedListRawResponse.Create(response: null, errorCode, message: message);
        }

        public static IApiPagedListRawResponse CreatePagedListRawResponse(Enum errorCode,
            IEnumerable<dynamic>? response,
            string? message = null)
        {
            return ApiPagedListRawResponse.Create(response: response, errorCode, message: message);
        }

        public static IApiPagedListRawResponse CreatePagedListRawResponse(Enum errorCode,
            IEnumerable<dynamic>? response, int totalCount, int begin, int count, string? message = null)
        {
            // Same offset arithmetic as the typed paged overload: totalCount 23, begin 20, count 5
            // gives nextIndex 23 and totalPages 5.
            var nextIndex = Math.Min(begin + count, totalCount);
            var totalPages = (int)Math.Ceiling((double)totalCount / count);
            return ApiPagedListRawResponse.Create(response: response, totalCount, totalPages, nextIndex, begin,
                errorCode,
                message: message);
        }
    }
}
