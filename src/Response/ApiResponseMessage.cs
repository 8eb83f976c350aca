/*
 * An envelope with only an error code and a message and no payload. Its private constructor leaves
 * Create as the one way to build it.
 */
using YAXLib;
using YAXLib.Attributes;

namespace Jalvavik.Api.Core.Response;

[YAXSerializeAs("Result")]
public class ApiResponseMessage : BaseApiResponse, IApiResponseMessage
{
	private ApiResponseMessage(Enum errorCode, string? message = null)

		: base(errorCode, message)
	{
	}


	public static ApiResponseMessage Create(Enum errorCode, string? message = null)
	{
		return new ApiResponseMessage(errorCode, message);
	}

	/// <summary>
	/// Has no response part because this type carries no payload.
	/// </summary>
	string IApiResponseMessage.AsString()
	{
		return $"ErrorCode: {ErrorCode}, Messsage: {Message}";
	}
}
