/*
 * Checks that each API exception type carries its HTTP status, numeric error code, code name and
 * message. This includes the general exception built from an enum value or from a raw number and
 * name.
 */
using Jalvavik.Api.Core.Exceptions;

namespace Jalvavik.Api.Core.Tests;

public class ApiExceptionTests
{
	/// <summary>
	/// Each row pairs an exception with its expected status, code and name. Codes 6, 2, 9 and 10
	/// all share status 422, and the enum row takes both number and name from OtherCode.Teapot.
	/// </summary>
	public static TheoryData<BaseApiException, int, int, string> Exceptions => new()
	{
		{ new ApiNotFoundException("m"), 404, 4, "NotFound" },
		{ new ApiBadRequestException("m"), 400, 5, "BadRequest" },
		{ new ApiUnauthorizedException("m"), 401, 1, "Unauthorized" },
		{ new ApiForbiddenException("m"), 403, 3, "Forbidden" },
		{ new ApiConstraintException("m"), 409, 8, "Constraint" },
		{ new ApiFatalException("m"), 500, 7, "Fatal" },
		{ new ApiAlreadyExistException("m"), 422, 6, "AlreadyExist" },
		{ new ApiFailedException("m"), 422, 2, "Failed" },
		{ new ApiUnreachableThirdPartyServiceException("m"), 422, 9, "UnreachableThirdPartyService" },
		{ new ApiInvalidOperationException("m"), 422, 10, "InvalidOperation" },
		{ new ApiException(418, OtherCode.Teapot, "m"), 418, 418, "Teapot" },
		{ new ApiException(499, 42, "Custom", "m"), 499, 42, "Custom" },
	};

	[Theory]
	[MemberData(nameof(Exceptions))]
	public void Exception_CarriesStatusAndCode(BaseApiException exception, int statusCode, int errorCode, string errorCodeStr)
	{
		Assert.Equal((statusCode, errorCode, errorCodeStr, "m"),
			(exception.StatusCode, exception.ErrorCode, exception.ErrorCodeStr, exception.Message));
	}
}
