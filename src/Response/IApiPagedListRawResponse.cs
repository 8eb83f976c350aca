/*
 * Read side of the untyped paged envelope, exposing the paging numbers. IsApiSuccess is true only
 * for a Success code with a non-null Response, and the nullability attribute passes that on to
 * callers.
 */
using System.Collections;
using System.Diagnostics.CodeAnalysis;
using Jalvavik.Api.Core.Enums;

namespace Jalvavik.Api.Core.Response;

public interface IApiPagedListRawResponse : IApiResponseMessage
{
	IEnumerable<object>? Response { get; }

	int TotalCount { get; }

	int PageCount { get; }

	int NextIndex { get; }

	int CurrentIndex { get; }

	[MemberNotNullWhen(true, nameof(Response))]
	public bool IsApiSuccess => ErrorCode is ResponseErrorCode.Success && Response != null;
}
