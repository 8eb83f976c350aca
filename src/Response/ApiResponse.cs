/*
 * Wraps a single DTO, or none, in the shared envelope under a Result root. Create makes response
 * optional, so an error result can be built from the code alone.
 */
using Jalvavik.Api.Core.Abstract;
using YAXLib;
using YAXLib.Attributes;

namespace Jalvavik.Api.Core.Response;

[YAXSerializeAs("Result")]
public class ApiResponse<TResponse> : BaseApiResponse, IApiResponse<TResponse> where TResponse : BaseApiResponseDto
{
	protected ApiResponse(Enum errorCode, TResponse? response, string? message = null)
		: base(errorCode, message)
	{
		Response = response;
	}

	[YAXSerializeAs("Response")]
	public TResponse? Response { get; private set; }

	public static ApiResponse<TResponse> Create(Enum errorCode, TResponse? response = null, string? message = null)
	{
		return new ApiResponse<TResponse>(errorCode, response, message: message);
	}

	/// <summary>
	/// Reports only the DTO's type and whether one is present, not its contents.
	/// </summary>
	string IApiResponseMessage.AsString()
	{
		return $"ErrorCode: {ErrorCode}, Messsage: {Message}, Response {Response?.GetType()} HasValue: {Response != null}";
	}
}
