/*
 * Typed counterpart of the raw paged list: a page of DTOs plus total count, page count, next index
 * and current index, inside the shared envelope and serialized under a Result root. Instances come
 * only from the Create overloads because both constructors are protected. All four numbers are
 * stored exactly as passed, with no check that they agree with each other or with the items.
 */
using Jalvavik.Api.Core.Abstract;
using YAXLib;
using YAXLib.Attributes;
using YAXLib.Enums;

namespace Jalvavik.Api.Core.Response;

[YAXSerializeAs("Result")]
public class ApiPagedListResponse<TResponse> : BaseApiResponse, IApiPagedListResponse<TResponse> where TResponse : BaseApiResponseDto
{
	/// <summary>
	/// Defaults to total 0, pages 1, next 0 and current 0; for example, Create(null, code) reports
	/// one page and no items.
	/// </summary>
	protected ApiPagedListResponse(IEnumerable<TResponse>? response, Enum errorCode, string? message = null)
		: this(0, 1, 0, 0, response, errorCode, message)
	{
	}

	/// <summary>
	/// Here the counts come first and the list comes after, while in Create the list comes first.
	/// The forwarding call must keep each argument aligned with its parameter.
	/// </summary>
	protected ApiPagedListResponse(int totalCount, int pageCount, int nextIndex, int currentIndex, IEnumerable<TResponse>? response, Enum errorCode, string? message = null)
		: base(errorCode, message)
	{
		TotalCount = totalCount;
		PageCount = pageCount;
		NextIndex = nextIndex;
		CurrentIndex = currentIndex;
		Response = response;
	}


	public int TotalCount { get; }

	public int PageCount { get; }

	public int NextIndex { get; }

	public int CurrentIndex { get; }


	[YAXCollection(YAXCollectionSerializationTypes.Recursive, EachElementName = "Item")]
	[YAXSerializeAs("Response")]
	public IEnumerable<TResponse>? Response { get; }

	public static ApiPagedListResponse<TResponse> Create(IEnumerable<TResponse>? response, int totalCount, int pageCount, int nextIndex, int currentIndex,
		Enum errorCode, string? message = null)
	{
		return new ApiPagedListResponse<TResponse>(totalCount, pageCount, nextIndex, currentIndex, response, errorCode: errorCode, message: message);
	}


	public static ApiPagedListResponse<TResponse> Create(IEnumerable<TResponse>? response, Enum errorCode, string? message = null)
	{
		return new ApiPagedListResponse<TResponse>(response, errorCode: errorCode, message: message);
	}

	string IApiResponseMessage.AsString()
	{
		return $"ErrorCode: {ErrorCode}, Messsage: {Message}, Response {Response?.GetType()} HasValue: {Response != null}";
	}
}
