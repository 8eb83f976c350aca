/*
 * Converts between envelope shapes and turns an envelope into an MVC result. The As...Response
 * methods copy only the code and message into a new envelope of another shape through
 * ApiResponseFactory, so any payload is dropped. That suits passing an error on from one layer to
 * another. AsActionResult maps the code to an HTTP status and sends the whole envelope as the
 * body.
 */
using Microsoft.AspNetCore.Mvc;
using Jalvavik.Api.Core.Enums;
using Jalvavik.Api.Core.Response.Factory;

namespace Jalvavik.Api.Core.Response;

using Jalvavik.Api.Core.Abstract;

public static class ResponseExtensions
{
	public static IApiResponseMessage AsResponseMessage<TResponse>(this IApiResponse<TResponse> apiResponse)
		where TResponse : BaseApiResponseDto
	{
		// The DTO held in Response is not carried over.
		return ApiResponseFactory.Create(errorCode: apiResponse.ErrorCode, message: apiResponse.Message);
	}

	public static IApiResponse<TResponse> AsResponse<TResponse>(this IApiResponseMessage apiResponse)
		where TResponse : BaseApiResponseDto
	{
		return ApiResponseFactory.Create<TResponse>(errorCode: apiResponse.ErrorCode, message: apiResponse.Message);
	}

	public static IApiBrowsedListResponse<TResponse> AsBrowsedListResponse<TResponse>(
		this IApiResponseMessage apiResponse) where TResponse : BaseApiResponseDto
	{
		return ApiResponseFactory.CreateBrowsedListResponse<TResponse>(errorCode: apiResponse.ErrorCode,
			message: apiResponse.Message);
	}

	public static IApiListResponse<TResponse> AsListResponse<TResponse>(this IApiResponseMessage apiResponse)
		where TResponse : BaseApiResponseDto
	{
		return ApiResponseFactory.CreateListResponse<TResponse>(errorCode: apiResponse.ErrorCode,
			message: apiResponse.Message);
	}

	public static IApiPagedListResponse<TResponse> AsPagedListResponse<TResponse>(this IApiResponseMessage apiResponse)
		where TResponse : BaseApiResponseDto
	{
		return ApiResponseFactory.CreatePagedListResponse<TResponse>(errorCode: apiResponse.ErrorCode,
			message: apiResponse.Message);
	}

	public static IActionResult AsActionResult(this IApiResponseMessage response)
	{
		// The boxed Enum is matched against ResponseErrorCode constants, so a code from any other
		// enum falls to default.
		switch (response.ErrorCode)
		{
			case ResponseErrorCode.Success:
				return ApiControllerResponses.OkResponse(data: response);
			case ResponseErrorCode.NotFound:
				return ApiControllerResponses.NotFoundResponse(data: response);
			case ResponseErrorCode.Forbidden:
				return ApiControllerResponses.ForbiddenResponse(data: response);
			case ResponseErrorCode.Unauthorized:
				return ApiControllerResponses.UnauthorizedResponse(data: response);
			case ResponseErrorCode.Fatal:
				return ApiControllerResponses.FatalResponse(data: response);
			// AlreadyExist, Constraint and Failed all map to status 422.
			case ResponseErrorCode.AlreadyExist:
				return ApiControllerResponses.UnprocessableResponse(data: response);
			case ResponseErrorCode.Constraint:
				return ApiControllerResponses.UnprocessableResponse(data: response);
			case ResponseErrorCode.Failed:
				return ApiControllerResponses.UnprocessableResponse(data: response);
			case ResponseErrorCode.BadRequest:
				return ApiControllerResponses.BadRequestResponse(data: response);
			// Any other code, including InvalidOperation, is sent as 401.
			default:
				return ApiControllerResponses.UnauthorizedResponse(data: response);
		}
	}
}
