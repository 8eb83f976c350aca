/*
 * Adds paging positions to a list response: a page count plus next and current indices, all
 * read-only integers.
 */
using Jalvavik.Api.Core.Abstract;
using System.Text.Json.Serialization;

namespace Jalvavik.Api.Core.Response
{
    public interface IApiPagedListResponse<TResponse> : IApiListResponse<TResponse>, IApiResponseMessage
        where TResponse : BaseApiResponseDto
    {
        int PageCount { get; }
        int NextIndex { get; }
        int CurrentIndex { get; }
    }

}
