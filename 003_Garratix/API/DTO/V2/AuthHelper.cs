using System.Security.Claims;
using System.Threading;

namespace Garratix.API.DTO.V2
{
    /// <summary>
    /// The user of the V2 request, as JWTAuthenticationAttribute read it from the access token.
    /// </summary>
    public static class AuthHelper
    {
        public const string UserIdClaim = "user_id";

        /// <summary>
        /// Returns 0 when there is no claims principal or no user_id claim. A user_id value that is
        /// not numeric throws FormatException.
        /// </summary>
        public static int CurrentUserId()
        {
            var principal = Thread.CurrentPrincipal as ClaimsPrincipal;
            var claim = principal == null ? null : principal.FindFirst(UserIdClaim);
            return claim == null ? 0 : int.Parse(claim.Value);
        }
    }
}
