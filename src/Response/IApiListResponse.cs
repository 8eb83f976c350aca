/*
 * Read side of the plain list envelope. Its IsApiSuccess needs both a Success code and a non-null
 * Response, so an empty but present list still counts as success.
 */
using Jalvavik.Api.Core.Abstract;

namespace Jalvavik.Api.Core.Response;

using System.Collections;
using System.Diagnostics.CodeAnalysis;
using Enums;

public interface IApiListResponse<TResponse> : IApiResponseMessage where TResponse : BaseApiResponseDto
{
	IEnumerable<TResponse>? Response { get; }

	int TotalCount { get; }
	
	[MemberNotNullWhen(true, nameof(Response))]
	public bool IsApiSuccess => ErrorCode is ResponseErrorCode.Success && Response != null;
}
