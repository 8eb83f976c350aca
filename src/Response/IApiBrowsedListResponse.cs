/*
 * Read side of the browsed list envelope. It declares its own IsApiSuccess, which also requires a
 * non-null Response. MemberNotNullWhen then lets callers use Response without a null check after a
 * true result.
 */
using Jalvavik.Api.Core.Abstract;

namespace Jalvavik.Api.Core.Response;

using System.Collections;
using System.Diagnostics.CodeAnalysis;
using Enums;

public interface IApiBrowsedListResponse<TResponse> : IApiResponseMessage where TResponse : BaseApiResponseDto
{
	int ListCount { get; }

	long? PreviousIndex { get; }

	long? NextIndex { get; }

	long? CurrentIndex { get; }

	IEnumerable<TResponse>? Response { get; }

	[MemberNotNullWhen(true, nameof(Response))]
	public bool IsApiSuccess => ErrorCode is ResponseErrorCode.Success && Response != null;
}
