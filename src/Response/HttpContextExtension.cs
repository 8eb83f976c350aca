/*
 * Extension methods on HttpContext that read request headers, store metadata in the per-request
 * Items bag and write an envelope to the response body. SetResponseAsync is the writer that
 * ApiActionResult uses. It sets the status and the content type before writing, so it must run
 * before the response has started. JSON output uses one shared options instance with camel-case
 * names and indented text.
 */
using System.Text.Json;

namespace Jalvavik.Api.Core.Response;

using Microsoft.AspNetCore.Http;
using YAXLib;
using Jalvavik.Api.Core.Environment;

public static class HttpContextExtension
{
	private static readonly JsonSerializerOptions _jsonSerializerOptions = new()
	{
		PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
		WriteIndented = true,
	};


	public static string GetOrigin(this HttpContext httpContext)
	{
		// Prefers the Referer header and falls back to Origin; a full URL is then cut down to its
		// host name.
		var tenantIdentifier = httpContext.Request.Headers["Referer"].ToString();

		if (string.IsNullOrWhiteSpace(value: tenantIdentifier))
			tenantIdentifier = httpContext.Request.Headers["Origin"].ToString();

		if (!string.IsNullOrWhiteSpace(value: tenantIdentifier))
		{
			// new Uri throws UriFormatException when the header value is not an absolute URI.
			var origin = new Uri(uriString: tenantIdentifier);
			tenantIdentifier = origin.Host;
		}

		// Returns an empty string when neither header has a value.
		return tenantIdentifier;
	}

	public static void SetContextMetaData(this HttpContext httpContext, object metaData)
	{
		httpContext.Items["ContextMetaData"] = metaData;
	}

	public static void SetRequestMetaData(this HttpContext httpContext, object metaData)
	{
		httpContext.Items["RequestMetaData"] = metaData;
	}

	public static string GetOrGenerateId(this HttpContext context, string headerIdName)
	{
		// A new GUID is generated on every call, even when the header exists, because the default
		// is computed before the lookup.
		return context.GetHeaderValueDef(headerIdName, Guid.NewGuid().ToString());
	}


	public static string GetHeaderValueDef(this HttpContext context, string headerIdName, string defaultValue) 
	{
		if (context.Request.Headers.TryGetValue(key: headerIdName, value: out var value))
		{
			return value.ToString();
		}

		return defaultValue;
	}


	public static Task SetResponseAsync(this HttpContext httpContext, int code, object data)
	{
		var acceptHeader = httpContext.Request.Headers[key: "Accept"].ToString();
		httpContext.Response.StatusCode = code;

		// XML is written only when the setting allows it and the Accept header contains
		// application/xml. This is a plain substring test, so any Accept value holding that text
		// matches, and everything else gets JSON.
		if (CoreApiSettings.DoSupportXmlInputOutput && acceptHeader.Contains(value: "application/xml"))
		{
			httpContext.Response.ContentType = "application/xml";

			var serializer = new YAXSerializer(data.GetType());
			var serialized = serializer.Serialize(data);

			return httpContext.Response.WriteAsync(text: serialized);
		}

		httpContext.Response.ContentType = "application/json";
		var serializedJson = JsonSerializer.Serialize(value: data, options: _jsonSerializerOptions);

		return httpContext.Response.WriteAsync(text: serializedJson);
	}
}
