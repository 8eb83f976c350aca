/*
 * Wraps a status code and a payload as an MVC result that writes itself through SetResponseAsync
 * when it is executed.
 */
using Microsoft.AspNetCore.Mvc;

namespace Jalvavik.Api.Core.Response;

public class ApiActionResult(int code, object data) : IActionResult
{
	public object Value => data;

	public async Task ExecuteResultAsync(ActionContext context)
	{
		await context.HttpContext.SetResponseAsync(code: code, data: data);
	}
}
