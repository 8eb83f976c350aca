namespace Jalvavik.Api.Core.Environment;

public static class CoreApiSettings
{
	/// <summary>
	/// When on, replies may be written as XML if the request's Accept header asks for it. Off by
	/// default.
	/// </summary>
	public static bool DoSupportXmlInputOutput { get; set; }
}
