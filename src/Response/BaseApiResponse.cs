/*
 * Shared base of every envelope, holding the error code as an enum, its integer value and a
 * message.
 */
using System.Text.Json.Serialization;
using YAXLib;
using YAXLib.Attributes;
using Jalvavik.Localization;

namespace Jalvavik.Api.Core.Response;

[YAXSerializeAs("Result")]
public abstract class BaseApiResponse
{
	protected BaseApiResponse(Enum errorCode, string? message = null)
	{
		ErrorCode = errorCode;
		ErrorCodeInt = Convert.ToInt32(errorCode);
		// With no message given, this looks up a translation keyed by General plus the code name;
		// for example, Success becomes the key General.Success.
		Message = message ?? $"General.{errorCode}".Translate();
	}

	[JsonIgnore]
	[YAXDontSerialize]
	public Enum ErrorCode { get; private set; }

	[JsonPropertyName("errorCode")]
	[YAXSerializeAs("ErrorCode")]
	public int ErrorCodeInt { get; private set; }

	public string ErrorCodeStr => ErrorCode.ToString();


	public string Message { get; private set; }
}
