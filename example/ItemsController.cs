/*
 * Serves 45 sample items over HTTP, either as a page of the list or as one item looked up by id,
 * each wrapped in the library's response envelope and returned as an action result.
 */
using Jalvavik.Api.Core.Enums;
using Jalvavik.Api.Core.Response;
using Jalvavik.Api.Core.Response.Factory;
using Microsoft.AspNetCore.Mvc;

namespace Example;

[ApiController]
[Route("items")]
public class ItemsController : ControllerBase
{
	private static readonly List<ItemDto> _items = Enumerable.Range(1, 45)
		.Select(id => new ItemDto { Id = id, Name = $"Item {id}" })
		.ToList();

	[HttpGet]
	public IActionResult GetItems(int begin = 0, int count = 10)
	{
		// With begin 40 and count 10, Skip and Take yield only items 41 to 45, while the total
		// passed on stays 45.
		return ApiResponseFactory.CreatePagedListResponse(ResponseErrorCode.Success, _items.Skip(begin).Take(count),
			_items.Count, begin, count).AsActionResult();
	}

	[HttpGet("{id}")]
	public IActionResult GetItem(int id)
	{
		var item = _items.FirstOrDefault(item => item.Id == id);

		if (item == null)
			return ApiResponseFactory.Create(ResponseErrorCode.NotFound).AsActionResult();

		return ApiResponseFactory.Create(ResponseErrorCode.Success, item).AsActionResult();
	}
}
