/*
 * Checks HttpContext helpers. GetOrigin returns the host of the Referer header, falling back to
 * Origin and then to an empty string, and throws UriFormatException on a malformed value.
 * GetOrGenerateId returns the named header or a fresh GUID string, and the metadata setters store
 * their values under the Items keys ContextMetaData and RequestMetaData.
 */
using Jalvavik.Api.Core.Response;
using Microsoft.AspNetCore.Http;

namespace Jalvavik.Api.Core.Tests;

public class HttpContextExtensionTests
{
	/// <summary>
	/// Builds a fresh context carrying one request header.
	/// </summary>
	private static DefaultHttpContext Context(string header, string value)
	{
		var context = new DefaultHttpContext();
		context.Request.Headers[header] = value;
		return context;
	}

	[Theory]
	[InlineData("https://shop.test/cart", "https://admin.test", "shop.test")]
	[InlineData(null, "https://admin.test", "admin.test")]
	[InlineData(null, null, "")]
	public void GetOrigin_ReadsRefererElseOrigin(string? referer, string? origin, string expected)
	{
		var context = new DefaultHttpContext();
		context.Request.Headers.Referer = referer;
		context.Request.Headers.Origin = origin;

		Assert.Equal(expected, context.GetOrigin());
	}

	[Fact]
	public void GetOrigin_ThrowsOnMalformedValue()
	{
		Assert.Throws<UriFormatException>(() => Context("Referer", "not a uri").GetOrigin());
	}

	[Fact]
	public void GetOrGenerateId_TakesHeaderElseNewGuid()
	{
		Assert.Equal("abc", Context("X-Request-Id", "abc").GetOrGenerateId("X-Request-Id"));
		Assert.True(Guid.TryParse(new DefaultHttpContext().GetOrGenerateId("X-Request-Id"), out _));
	}

	[Fact]
	public void MetaData_IsStoredInItems()
	{
		var context = new DefaultHttpContext();
		context.SetContextMetaData("context");
		context.SetRequestMetaData("request");

		Assert.Equal(("context", "request"), (context.Items["ContextMetaData"], context.Items["RequestMetaData"]));
	}
}
