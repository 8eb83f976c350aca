/*
 * A plain, settable shape of the envelope's code, code name and message, with the code named
 * errorCode in JSON and ErrorCode in XML.
 */
using YAXLib.Attributes;

namespace Jalvavik.Api.Core.Response;

[YAXSerializeAs("Result")]
public class ApiResponseMessageResult
{
	[System.Text.Json.Serialization.JsonPropertyName("errorCode")]
	[YAXSerializeAs("ErrorCode")]
	public int ErrorCodeInt { get; set; }

	[YAXSerializeAs("ErrorCodeStr")]
	public string? ErrorCodeStr { get; set; }

	[YAXSerializeAs("Message")]
	public string? Message { get; set; }
}
