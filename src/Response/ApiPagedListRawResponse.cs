/*
 * Carries a page of untyped objects with paging numbers in the shared envelope, for results whose
 * items are not DTOs. Construction goes through the two Create overloads. The short overload fills
 * in total 0, one page, next index 0 and current index 0. Unlike the plain list types, TotalCount
 * here is stored as given, so it can differ from the number of items in Response.
 */
using System.Collections;
using System.Diagnostics.CodeAnalysis;
using Jalvavik.Api.Core.Abstract;
using Jalvavik.Api.Core.Enums;
using YAXLib;
using YAXLib.Attributes;
using YAXLib.Enums;

namespace Jalvavik.Api.Core.Response;

[YAXSerializeAs("Result")]
public class ApiPagedListRawResponse : BaseApiResponse, IApiPagedListRawResponse
{
	/// <summary>
	/// The page count default is 1 while every other number is 0, so an empty or error result still
	/// reports a single page.
	/// </summary>
	protected ApiPagedListRawResponse(IEnumerable<object>? response, Enum errorCode, string? message = null)
		: this(0, 1, 0, 0, response, errorCode, message)
	{
	}

	protected ApiPagedListRawResponse(int totalCount, int pageCount, int nextIndex, int currentIndex,
		IEnumerable<object>? response, Enum errorCode, string? message = null)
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


	/// <summary>
	/// Items are written recursively under a Response element, each one as an Item element.
	/// </summary>
	[YAXCollection(YAXCollectionSerializationTypes.Recursive, EachElementName = "Item")]
	[YAXSerializeAs("Response")]
	public IEnumerable<object>? Response { get; }

	public static ApiPagedListRawResponse Create(IEnumerable<object>? response, int totalCount, int pageCount,
		int nextIndex, int currentIndex, Enum errorCode, string? message = null)
	{
		return new ApiPagedListRawResponse(totalCount, pageCount, nextIndex, currentIndex, response, errorCode,
			message: message);
	}


	public static ApiPagedListRawResponse Create(IEnumerable<object>? response, Enum errorCode, string? message = null)
	{
		return new ApiPagedListRawResponse(response, errorCode, message: message);
	}

	string IApiResponseMessage.AsString()
	{
		return $"ErrorCode: {ErrorCode}, Messsage: {Message}, Response {Response?.GetType()} HasValue: {Response != null}";
	}
}
