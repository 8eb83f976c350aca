/*
 * Carries a plain, unpaged list of DTOs in the shared envelope, serialized under a Result root
 * with each element written as an Item. It is built only through Create, where response defaults
 * to null, so an error envelope needs just a code.
 */
using Jalvavik.Api.Core.Abstract;
using YAXLib;
using YAXLib.Attributes;
using YAXLib.Enums;

namespace Jalvavik.Api.Core.Response;

[YAXSerializeAs("Result")]
public class ApiListResponse<TResponse> : BaseApiResponse, IApiListResponse<TResponse>
	where TResponse : BaseApiResponseDto
{
	protected ApiListResponse(Enum errorCode, IEnumerable<TResponse>? response, string? message = null)
		: base(errorCode, message)
	{
		Response = response;
	}

	[YAXCollection(YAXCollectionSerializationTypes.Recursive, EachElementName = "Item")]
	[YAXSerializeAs("Response")]
	public IEnumerable<TResponse>? Response { get; private set; }

	/// <summary>
	/// Counted from Response on each read, with null giving 0, so this is the size of the list held
	/// here.
	/// </summary>
	public int TotalCount => Response?.Count() ?? 0;

	public static ApiListResponse<TResponse> Create(Enum errorCode, IEnumerable<TResponse>? response = null, string? message = null)
	{
		return new ApiListResponse<TResponse>(errorCode, response, message);
	}

	string IApiResponseMessage.AsString()
	{
		return $"ErrorCode: {ErrorCode}, Messsage: {Message}, Response {Response?.GetType()} HasValue: {Response != null}";
	}
}
