/*
 * Builds MVC results for controllers, pairing each HTTP status with either a payload from the
 * caller or an envelope that ApiResponseFactory makes from a message and a matching error code.
 * Every method funnels into GetActionResult, which picks the result type from the XML setting. The
 * string and object overloads differ only in whether the envelope is built here. A string argument
 * binds to the string overload, so a raw string meant as data has to be cast to object first.
 */
using Microsoft.AspNetCore.Mvc;
using Jalvavik.Api.Core.Enums;
using Jalvavik.Api.Core.Response.Factory;
using Jalvavik.Api.Core.Environment;

namespace Jalvavik.Api.Core.Response;

public static class ApiControllerResponses
{
	/// <summary>
	/// When XML is supported, ApiActionResult is used so that SetResponseAsync can choose XML or
	/// JSON from the Accept header. Otherwise ObjectResult leaves the output format to MVC's
	/// formatters.
	/// </summary>
	private static IActionResult GetActionResult(int code, object data)
	{
		if (CoreApiSettings.DoSupportXmlInputOutput)
		{
			return new ApiActionResult(code: code, data: data);
		}
		
		return new ObjectResult(value: data) { StatusCode = code };
	}


	public static IActionResult Response(int statusCode, object data)
	{
		return GetActionResult(code: statusCode, data: data);
	}


	public static IActionResult OkResponse(string message)
	{
		// For example, OkResponse("Saved") yields status 200 with an envelope whose code is
		// Success and whose message is Saved.
		return GetActionResult(200, ApiResponseFactory.Create(errorCode: ResponseErrorCode.Success, message: message));
	}

	public static IActionResult OkResponse(object data)
	{
		return GetActionResult(code: 200, data: data);
	}


	public static IActionResult NotFoundResponse(string message)
	{
		return GetActionResult(404,
			ApiResponseFactory.Create(errorCode: ResponseErrorCode.NotFound, message: message));
	}

	public static IActionResult NotFoundResponse(object data)
	{
		return GetActionResult(code: 404, data: data);
	}

	public static IActionResult BadRequestResponse(string message)
	{
		return GetActionResult(400, ApiResponseFactory.Create(errorCode: ResponseErrorCode.BadRequest, message: message));
	}

	public static IActionResult BadRequestResponse(object data)
	{
		return GetActionResult(code: 400, data: data);
	}


	public static IActionResult UnauthorizedResponse(string message)
	{
		return GetActionResult(401,
			ApiResponseFactory.Create(errorCode: ResponseErrorCode.Unauthorized, message: message));
	}

	public static IActionResult UnauthorizedResponse(object data)
	{
		return GetActionResult(401, data);
	}


	/// <summary>
	/// The envelope made here carries the InvalidOperation code with the HTTP status 422.
	/// </summary>
	public static IActionResult UnprocessableResponse(string message)
	{
		return GetActionResult(422, ApiResponseFactory.Create(errorCode: ResponseErrorCode.InvalidOperation, message: message));
	}

	public static IActionResult UnprocessableResponse(object data)
	{
		return GetActionResult(422, data);
	}

	/// <summary>
	/// The envelope made here carries the Constraint code with the HTTP status 409.
	/// </summary>
	public static IActionResult ConflictResponse(string message)
	{
		return GetActionResult(409, ApiResponseFactory.Create(errorCode: ResponseErrorCode.Constraint, message: message));
	}

	public static IActionResult ConflictResponse(object data)
	{
		return GetActionResult(409, data);
	}


	public static IActionResult ForbiddenResponse(string message)
	{
		return GetActionResult(403, ApiResponseFactory.Create(errorCode: ResponseErrorCode.Forbidden, message: message));
	}

	public static IActionResult ForbiddenResponse(object data)
	{
		return GetActionResult(code: 403, data: data);
	}

	public static IActionResult FatalResponse(string message)
	{
		return GetActionResult(500,
			ApiResponseFactory.Create(errorCode: ResponseErrorCode.Fatal, message: message));
	}

	public static IActionResult FatalResponse(object data)
	{
		return GetActionResult(code: 500, data: data);
	}
}
