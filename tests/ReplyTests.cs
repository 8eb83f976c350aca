/*
 * Checks how replies become HTTP results and bodies: code-to-status mapping, the controller helper
 * results, and JSON or XML writing by ApiActionResult. Execute runs a result against a fresh
 * context and returns the status with the body decoded as UTF-8. Each test sets the static XML
 * switch itself, since its value carries over from whichever test ran before.
 */
using System.Text.Json;
using System.Xml.Linq;
using Jalvavik.Api.Core.Enums;
using Jalvavik.Api.Core.Environment;
using Jalvavik.Api.Core.Response;
using Jalvavik.Api.Core.Response.Factory;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Abstractions;
using Microsoft.AspNetCore.Routing;

namespace Jalvavik.Api.Core.Tests;

/// <summary>
/// Every test that reads or switches CoreApiSettings.DoSupportXmlInputOutput is in this class, so
/// none of them runs in parallel with another.
/// </summary>
public class ReplyTests
{
	private static async Task<(int Status, string Body)> Execute(IActionResult result, string accept = "application/json")
	{
		var context = new DefaultHttpContext();
		context.Request.Headers.Accept = accept;
		// The default response body discards writes, so a MemoryStream takes its place and can be
		// read back.
		context.Response.Body = new MemoryStream();

		await result.ExecuteResultAsync(new ActionContext(context, new RouteData(), new ActionDescriptor()));

		return (context.Response.StatusCode, System.Text.Encoding.UTF8.GetString(((MemoryStream)context.Response.Body).ToArray()));
	}

	/// <summary>
	/// Status comes from the reply's own AsActionResult, and the lesser status from
	/// ApiResponseMessageExtension's. Both give Success 200, NotFound 404, Forbidden 403, and
	/// Unauthorized and InvalidAuth 401. The first maps Fatal to 500, BadRequest to 400 and other
	/// failures to 422, while the second sends all of these to 401. OtherCode.Success gets 401 from
	/// both.
	/// </summary>
	[Theory]
	[InlineData(ResponseErrorCode.Success, 200, 200)]
	[InlineData(ResponseErrorCode.NotFound, 404, 404)]
	[InlineData(ResponseErrorCode.Forbidden, 403, 403)]
	[InlineData(ResponseErrorCode.Unauthorized, 401, 401)]
	[InlineData(ResponseErrorCode.Fatal, 500, 401)]
	[InlineData(ResponseErrorCode.AlreadyExist, 422, 401)]
	[InlineData(ResponseErrorCode.Constraint, 422, 401)]
	[InlineData(ResponseErrorCode.Failed, 422, 401)]
	[InlineData(ResponseErrorCode.BadRequest, 400, 401)]
	[InlineData(ResponseErrorCode.InvalidAuth, 401, 401)]
	[InlineData(OtherCode.Success, 401, 401)]
	public void AsActionResult_MapsCodeToStatus(Enum code, int status, int lesserStatus)
	{
		// With XML off, both paths are expected to give plain ObjectResults.
		CoreApiSettings.DoSupportXmlInputOutput = false;
		var reply = ApiResponseFactory.Create(code);

		var result = Assert.IsType<ObjectResult>(reply.AsActionResult());
		Assert.Equal((status, reply), (result.StatusCode, result.Value));
		// Naming ApiResponseMessageExtension selects its mapping, which differs from the one the
		// instance call reaches.
		Assert.Equal(lesserStatus, Assert.IsType<ObjectResult>(ApiResponseMessageExtension.AsActionResult(reply)).StatusCode);
	}

	[Fact]
	public void ControllerReplies_WrapMessagesWithTheCodeAndSendObjectsAsGiven()
	{
		CoreApiSettings.DoSupportXmlInputOutput = false;
		var data = new object();
		// Message overloads wrap the text in an envelope with a fixed code. Unprocessable pairs
		// with InvalidOperation and Conflict with Constraint.
		var messages = new (IActionResult Result, int Status, ResponseErrorCode Code)[]
		{
			(ApiControllerResponses.OkResponse("m"), 200, ResponseErrorCode.Success),
			(ApiControllerResponses.NotFoundResponse("m"), 404, ResponseErrorCode.NotFound),
			(ApiControllerResponses.BadRequestResponse("m"), 400, ResponseErrorCode.BadRequest),
			(ApiControllerResponses.UnauthorizedResponse("m"), 401, ResponseErrorCode.Unauthorized),
			(ApiControllerResponses.UnprocessableResponse("m"), 422, ResponseErrorCode.InvalidOperation),
			(ApiControllerResponses.ConflictResponse("m"), 409, ResponseErrorCode.Constraint),
			(ApiControllerResponses.ForbiddenResponse("m"), 403, ResponseErrorCode.Forbidden),
			(ApiControllerResponses.FatalResponse("m"), 500, ResponseErrorCode.Fatal),
		};
		// Object overloads pass the value through as the result value and only set the status.
		var objects = new (IActionResult Result, int Status)[]
		{
			(ApiControllerResponses.Response(418, data), 418),
			(ApiControllerResponses.OkResponse(data), 200),
			(ApiControllerResponses.NotFoundResponse(data), 404),
			(ApiControllerResponses.BadRequestResponse(data), 400),
			(ApiControllerResponses.UnauthorizedResponse(data), 401),
			(ApiControllerResponses.UnprocessableResponse(data), 422),
			(ApiControllerResponses.ConflictResponse(data), 409),
			(ApiControllerResponses.ForbiddenResponse(data), 403),
			(ApiControllerResponses.FatalResponse(data), 500),
		};

		Assert.All(messages, reply =>
		{
			var result = Assert.IsType<ObjectResult>(reply.Result);
			var envelope = Assert.IsAssignableFrom<IApiResponseMessage>(result.Value);
			Assert.Equal((reply.Status, reply.Code, "m"), (result.StatusCode, envelope.ErrorCode, envelope.Message));
		});
		Assert.All(objects, reply =>
		{
			var result = Assert.IsType<ObjectResult>(reply.Result);
			Assert.Equal((reply.Status, data), (result.StatusCode, result.Value));
		});

		// With XML on, the same helper returns an ApiActionResult holding the same object instead.
		CoreApiSettings.DoSupportXmlInputOutput = true;
		Assert.Same(data, Assert.IsType<ApiActionResult>(ApiControllerResponses.NotFoundResponse(data)).Value);
	}

	[Fact]
	public async Task ApiActionResult_WritesStatusAndIndentedCamelCaseJson()
	{
		// The body is expected in camelCase, with the code as the number 4 beside its name,
		// indented by two spaces.
		var (status, body) = await Execute(new ApiActionResult(404, ApiResponseFactory.Create(ResponseErrorCode.NotFound)));

		var json = JsonDocument.Parse(body).RootElement;
		Assert.Equal(404, status);
		Assert.Equal((JsonValueKind.Number, 4), (json.GetProperty("errorCode").ValueKind, json.GetProperty("errorCode").GetInt32()));
		Assert.Equal("NotFound", json.GetProperty("errorCodeStr").GetString());
		Assert.Contains("\n  \"message\"", body);
	}

	[Theory]
	[InlineData(false, "application/xml", false)]
	[InlineData(true, "application/json", false)]
	[InlineData(true, "text/html, application/xml", true)]
	public async Task SetResponseAsync_WritesXmlOnlyWhenOnAndAccepted(bool xmlSupport, string accept, bool expectXml)
	{
		// XML is written only when the switch is on and the Accept header lists application/xml,
		// even after another type. Either condition alone still gives JSON.
		CoreApiSettings.DoSupportXmlInputOutput = xmlSupport;
		var reply = ApiResponseFactory.CreateListResponse(ResponseErrorCode.Success, [new Dto { Id = 1 }, new Dto { Id = 2 }]);

		var (_, body) = await Execute(new ApiActionResult(200, reply), accept);

		if (expectXml)
		{
			var root = XElement.Parse(body);
			// The XML keeps PascalCase names, with root Result and one Item per entry under
			// Response, where the JSON uses camelCase.
			Assert.Equal("Result", root.Name);
			Assert.Equal(["1", "2"], root.Element("Response")!.Elements("Item").Select(item => item.Element("Id")!.Value));
		}
		else
		{
			var json = JsonDocument.Parse(body).RootElement;
			Assert.Equal(2, json.GetProperty("response").GetArrayLength());
			Assert.Equal(0, json.GetProperty("errorCode").GetInt32());
		}
	}

	[Fact]
	public async Task PlainShapes_AreWrittenAsJsonOrXml()
	{
		CoreApiSettings.DoSupportXmlInputOutput = true;
		// Plain message and validation shapes take the code number and name exactly as set, not
		// from an enum.
		var message = new ApiResponseMessageResult { ErrorCodeInt = 5, ErrorCodeStr = "BadRequest", Message = "m" };
		var validation = new ApiValidationResponseResult
		{
			ErrorCodeInt = 5, ErrorCodeStr = "BadRequest", Message = "m", Errors = ["Name is required", "Id is required"],
		};

		var (status, json) = await Execute(ApiControllerResponses.BadRequestResponse(message));
		// Requested as XML, ErrorCodeInt is written as ErrorCode, and the Errors list becomes one
		// child element per string, in order.
		var (_, xml) = await Execute(ApiControllerResponses.BadRequestResponse(validation), "application/xml");

		Assert.Equal(400, status);
		Assert.Equal(5, JsonDocument.Parse(json).RootElement.GetProperty("errorCode").GetInt32());
		var root = XElement.Parse(xml);
		Assert.Equal("5", root.Element("ErrorCode")!.Value);
		Assert.Equal(["Name is required", "Id is required"], root.Element("Errors")!.Elements().Select(error => error.Value));
	}
}
