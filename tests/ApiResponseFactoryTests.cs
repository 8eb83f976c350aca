using Jalvavik.Api.Core.Enums;
using Jalvavik.Api.Core.Response;
using Jalvavik.Api.Core.Response.Factory;

namespace Jalvavik.Api.Core.Tests;

public class ApiResponseFactoryTests
{
	[Fact]
	public void Create_WithoutMessage_CarriesCodeAndTranslatedText()
	{
		var reply = ApiResponseFactory.Create(ResponseErrorCode.NotFound);

		Assert.Equal(4, ((BaseApiResponse)reply).ErrorCodeInt);
		Assert.Equal("NotFound", reply.ErrorCodeStr);
		Assert.Equal("The item was not found.", reply.Message);
	}
}
