/*
 * Sample id-and-name payload the items endpoints return.
 */
using Jalvavik.Api.Core.Abstract;

namespace Example;

public class ItemDto : BaseApiResponseDto
{
	public int Id { get; set; }

	public string Name { get; set; } = "";
}
