/*
 * Only ResponseErrorCode.Success counts as success; every other member, 100-103 included, is
 * failure.
 */
namespace Jalvavik.Api.Core.Enums
{
    public static class ResponseErrorCodeExtension
    {
        public static bool IsSuccess(this ResponseErrorCode code) => code == ResponseErrorCode.Success;
    }
}
