/*
 * Exercises the response factory's plain, list, paged, browsed and raw paged replies, the success
 * rule, conversions between reply shapes, and the fixed numbering of ResponseErrorCode. Dto is a
 * minimal payload type. OtherCode is a second enum whose Success also has value 0, used to show
 * that only ResponseErrorCode.Success counts as success. TwinExtensions names a second extensions
 * class so its conversion methods can be called explicitly beside the ones reached as extension
 * calls.
 */
using Jalvavik.Api.Core.Abstract;
using Jalvavik.Api.Core.Enums;
using Jalvavik.Api.Core.Response;
using Jalvavik.Api.Core.Response.Factory;
using TwinExtensions = Jalvavik.Api.Core.Response.Extensions.ResponseExtensions;

namespace Jalvavik.Api.Core.Tests;

public class Dto : BaseApiResponseDto
{
	public int Id { get; set; }
}

public enum OtherCode
{
	Success = 0,
	Teapot = 418,
}

public class ApiResponseFactoryTests
{
	[Fact]
	public void Create_WithoutMessage_CarriesCodeAndTranslatedText()
	{
		var reply = ApiResponseFactory.Create(ResponseErrorCode.NotFound);

		Assert.Equal(4, ((BaseApiResponse)reply).ErrorCodeInt);
		Assert.Equal("NotFound", reply.ErrorCodeStr);
		// The expected message is translated text, not the code's name.
		Assert.Equal("The item was not found.", reply.Message);
	}

	[Fact]
	public void Create_WithEmptyMessage_KeepsItEmpty()
	{
		// An explicit empty message stays empty rather than being replaced by the translated
		// default, which a call with no message at all gets.
		Assert.Equal("", ApiResponseFactory.Create(ResponseErrorCode.Failed, new Dto(), "").Message);
	}

	[Fact]
	public void IsApiSuccess_NeedsSuccessOfResponseErrorCodeAndAPayload()
	{
		// Typed and list replies succeed only with ResponseErrorCode.Success plus a payload. An
		// empty list counts as a payload, but a missing one does not. A reply with no payload type
		// succeeds on the code alone, and OtherCode.Success fails despite sharing the value 0.
		Assert.True(ApiResponseFactory.Create(ResponseErrorCode.Success, new Dto()).IsApiSuccess);
		Assert.False(ApiResponseFactory.Create<Dto>(ResponseErrorCode.Success).IsApiSuccess);
		Assert.False(ApiResponseFactory.Create(OtherCode.Success, new Dto()).IsApiSuccess);
		Assert.True(ApiResponseFactory.CreateListResponse(ResponseErrorCode.Success, new List<Dto>()).IsApiSuccess);
		Assert.False(ApiResponseFactory.CreateListResponse<Dto>(ResponseErrorCode.Success).IsApiSuccess);
		Assert.True(ApiResponseFactory.Create(ResponseErrorCode.Success).IsApiSuccess);
		Assert.False(ApiResponseFactory.Create(ResponseErrorCode.Failed).IsApiSuccess);
	}

	[Fact]
	public void CreateListResponse_CountsItems()
	{
		// A plain list's TotalCount is simply its item count.
		var reply = ApiResponseFactory.CreateListResponse(ResponseErrorCode.Success, [new Dto(), new Dto()]);

		Assert.Equal(2, reply.TotalCount);
		Assert.True(reply.IsApiSuccess);
	}

	[Fact]
	public void CreatePagedListResponse_ComputesIndexesAndPages()
	{
		// With total 45, begin 40 and count 10, the next index is 45, since 40 plus 10 would pass
		// the total, and the page count is 45 over 10 rounded up, 5. Without paging arguments all
		// indexes are 0 and there is 1 page.
		var page = ApiResponseFactory.CreatePagedListResponse(ResponseErrorCode.Success, [new Dto()], 45, 40, 10);
		var unpaged = ApiResponseFactory.CreatePagedListResponse(ResponseErrorCode.Success, [new Dto()]);

		Assert.Equal((45, 40, 45, 5), (page.TotalCount, page.CurrentIndex, page.NextIndex, page.PageCount));
		Assert.Equal((0, 0, 0, 1), (unpaged.TotalCount, unpaged.CurrentIndex, unpaged.NextIndex, unpaged.PageCount));
	}

	[Fact]
	public void CreateBrowsedListResponse_KeepsIndexesAsGiven()
	{
		// Browsed replies keep current 5, previous 3 and next null exactly as passed, and
		// ListCount is the two items.
		var reply = ApiResponseFactory.CreateBrowsedListResponse(ResponseErrorCode.Success, [new Dto(), new Dto()], 5, 3, null);

		Assert.Equal((5L, 3L, (long?)null, 2), (reply.CurrentIndex, reply.PreviousIndex, reply.NextIndex, reply.ListCount));
	}

	[Fact]
	public void CreatePagedListRawResponse_PagesUntypedRows()
	{
		// Anonymous rows page like typed ones: the same 45, 40 and 10 give 45, 40, 45 and 5.
		var reply = ApiResponseFactory.CreatePagedListRawResponse(ResponseErrorCode.Success, [new { Id = 41 }], 45, 40, 10);

		Assert.Equal((45, 40, 45, 5), (reply.TotalCount, reply.CurrentIndex, reply.NextIndex, reply.PageCount));
		Assert.Single(reply.Response!);
	}

	[Fact]
	public void Conversions_CarryCodeAndMessageWithoutPayload()
	{
		// A message-only reply converted to each typed shape keeps its code and message and gets a
		// null payload, and a typed reply converted back to a message keeps the same pair.
		var message = ApiResponseFactory.Create(ResponseErrorCode.Forbidden, "No entry");
		var typed = ApiResponseFactory.Create(ResponseErrorCode.Forbidden, new Dto(), "No entry");
		var response = message.AsResponse<Dto>();
		var list = message.AsListResponse<Dto>();
		var paged = message.AsPagedListResponse<Dto>();
		var browsed = message.AsBrowsedListResponse<Dto>();
		var twinResponse = TwinExtensions.AsResponse<Dto>(message);

		Assert.All<IApiResponseMessage>([typed.AsResponseMessage(), response, list, paged, browsed, TwinExtensions.AsResponseMessage(typed), twinResponse],
			reply => Assert.Equal((ResponseErrorCode.Forbidden, "No entry"), (reply.ErrorCode, reply.Message)));
		Assert.All<object?>([response.Response, list.Response, paged.Response, browsed.Response, twinResponse.Response], Assert.Null);
	}

	[Fact]
	public void ResponseErrorCode_KeepsItsNumbersAndOnlySuccessSucceeds()
	{
		// The numbers are pinned because they go out as errorCode, and the auth and deactivation
		// codes start at 100, after a gap following 10.
		Assert.Equal("Success=0 Unauthorized=1 Failed=2 Forbidden=3 NotFound=4 BadRequest=5 AlreadyExist=6 Fatal=7 " +
			"Constraint=8 UnreachableThirdPartyService=9 InvalidOperation=10 InvalidAuth=100 UserAccountDeactivated=101 " +
			"PasswordDeactivated=102 ProjectDeactivated=103",
			string.Join(" ", Enum.GetValues<ResponseErrorCode>().Select(code => $"{code}={(int)code}")));
		// IsSuccess holds for Success alone among all values.
		Assert.Equal([ResponseErrorCode.Success], Enum.GetValues<ResponseErrorCode>().Where(code => code.IsSuccess()));
	}
}
