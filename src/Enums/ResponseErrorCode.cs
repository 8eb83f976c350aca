/*
 * Response codes: general outcomes 0-10, authentication and deactivation cases from 100.
 */
namespace Jalvavik.Api.Core.Enums
{
    public enum ResponseErrorCode
    {
        Success = 0,
        /// <summary>
        /// Unnumbered members count up from Success, so Unauthorized is 1 and InvalidOperation is
        /// 10; inserting a member here shifts every later value.
        /// </summary>
        Unauthorized,
        Failed,
        Forbidden,
        NotFound,
        BadRequest,
        AlreadyExist,
        Fatal,
        Constraint,
        UnreachableThirdPartyService,
        InvalidOperation,
        InvalidAuth = 100,
        UserAccountDeactivated = 101,
        PasswordDeactivated = 102,
        ProjectDeactivated = 103,
    }

    
}
