/*
 * Read side of the single-DTO envelope; the out variance lets a response holding a derived DTO
 * stand in for one of its base type.
 */
using Jalvavik.Api.Core.Abstract;

namespace Jalvavik.Api.Core.Response;

using Enums;
using System.Diagnostics.CodeAnalysis;

public interface IApiResponse<out TResponse> : IApiResponseMessage where TResponse : BaseApiResponseDto
{
	TResponse? Response { get; }

	[MemberNotNullWhen(true, nameof(Response))]
	public bool IsApiSuccess => ErrorCode is ResponseErrorCode.Success && Response != null;
}
