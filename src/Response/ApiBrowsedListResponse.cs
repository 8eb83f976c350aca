/*
 * Holds a list result with nullable current, previous and next positions on top of the shared
 * error code and message envelope, serialized by YAXLib under a Result root. Both constructors are
 * protected, so callers go through the two static Create methods. The short overload leaves all
 * three positions null. ListCount is worked out from Response on each read and is not stored.
 */
using System.Collections;
using Jalvavik.Api.Core.Abstract;
using YAXLib;
using YAXLib.Attributes;
using YAXLib.Enums;

namespace Jalvavik.Api.Core.Response;

[YAXSerializeAs("Result")]
public class ApiBrowsedListResponse<TResponse> :
	BaseApiResponse,
	IApiBrowsedListResponse<TResponse>
	where TResponse : BaseApiResponseDto
{
	protected ApiBrowsedListResponse(
			IEnumerable<TResponse>? response, 
			Enum errorCode, 
			string? message = null)

		: this(null, null, null, response, errorCode: errorCode, message: message)
	{
	}


	protected ApiBrowsedListResponse(
		long? currentIndex, 
		long? previousIndex, 
		long? nextIndex, 
		IEnumerable<TResponse>? response, 
		Enum errorCode, 
		string? message = null)

		: base(errorCode: errorCode, message: message)
	{
		CurrentIndex = currentIndex;
		PreviousIndex = previousIndex;
		NextIndex = nextIndex;
		Response = response;
	}


	public long? CurrentIndex { get; }

	public long? PreviousIndex { get; }


	public long? NextIndex { get; }

	/// <summary>
	/// Response is enumerated on every read, so a lazy sequence runs again each time; a null
	/// Response gives 0.
	/// </summary>
	public int ListCount => Response?.Count() ?? 0;

	[YAXCollection(YAXCollectionSerializationTypes.Recursive, EachElementName = "Item")]
	[YAXSerializeAs("Response")]
	public IEnumerable<TResponse>? Response { get; }

	public static ApiBrowsedListResponse<TResponse> Create(IEnumerable<TResponse>? response, long? currentIndex, long? previousIndex, long? nextIndex,
		Enum errorCode, string? message = null)
	{
		return new ApiBrowsedListResponse<TResponse>(currentIndex, previousIndex, nextIndex, response,
			errorCode: errorCode, message: message);
	}


	public static ApiBrowsedListResponse<TResponse> Create(IEnumerable<TResponse>? response, Enum errorCode,
		string? message = null)
	{
		return new ApiBrowsedListResponse<TResponse>(response, errorCode: errorCode, message: message);
	}

	/// <summary>
	/// This is an explicit interface member, reachable only through an IApiResponseMessage
	/// reference. It reports the collection's type and whether one is present, not the items.
	/// </summary>
	string IApiResponseMessage.AsString()
	{
		return $"ErrorCode: {ErrorCode}, Messsage: {Message}, Response {Response?.GetType()} HasValue: {Response != null}";
	}
}
