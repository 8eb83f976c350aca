/*
 * Empty abstract base that every DTO in the generic response types must extend.
 */
using System.Text.Json.Serialization;
namespace Jalvavik.Api.Core.Abstract
{
    public abstract class BaseApiResponseDto
    {
    }
}
