/*
 * Envelope shape for validation failures that adds a list of error texts. Every property is
 * required, so an object initializer must set all four.
 */
using YAXLib.Attributes;

namespace Jalvavik.Api.Core.Response;

[YAXSerializeAs("Result")]
public class ApiValidationResponseResult
{
	[System.Text.Json.Serialization.JsonPropertyName("errorCode")]
	[YAXSerializeAs("ErrorCode")]
	public required int ErrorCodeInt { get; set; }
    

	[YAXSerializeAs("ErrorCodeStr")]
	public required string ErrorCodeStr { get; set; }


	[YAXSerializeAs("Message")]
	public required string Message { get; set; }


	[YAXSerializeAs("Errors")]
	public required IList<string> Errors { get; set; }
}
