using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Security.Claims;
using System.Threading;
using System.Web;
using System.Web.Http.Controllers;
using System.Web.Http.Filters;
using JWT.Algorithms;
using JWT.Builder;

namespace Garratix.API.DTO.V2
{
    /// <summary>
    /// Lets a V2 action run only with a valid access token of AuthController ("Authorization: Bearer ..."):
    /// HS256-signed with ACCESS_SECRET_KEY, not expired, of token_type "access". The token's user becomes the
    /// current principal (AuthHelper.CurrentUserId); any other request is answered 401.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method)]
    public class JWTAuthenticationAttribute : AuthorizationFilterAttribute
    {
        public override void OnAuthorization(HttpActionContext actionContext)
        {
            var authorization = actionContext.Request.Headers.Authorization;
            IDictionary<string, object> payload = null;
            // The scheme must be exactly "Bearer", case included. Any other header leaves payload
            // null and ends in a 401.
            if (authorization != null && authorization.Scheme == "Bearer" && !string.IsNullOrEmpty(authorization.Parameter))
            {
                try
                {
                    // Decode verifies the HS256 signature with the ACCESS_SECRET_KEY variable. A
                    // token that does not verify throws.
                    payload = JwtBuilder.Create()
                        .WithAlgorithm(new HMACSHA256Algorithm())
                        .WithSecret(Environment.GetEnvironmentVariable("ACCESS_SECRET_KEY"))
                        .MustVerifySignature()
                        .Decode<Dictionary<string, object>>(authorization.Parameter);
                }
                catch (Exception)
                {
                    // Every decode failure is handled the same way as a missing token.
                    payload = null;
                }
            }

            // token_type must be the string "access", so a refresh token or a token with no type
            // is rejected even when it is signed correctly.
            if (payload == null || !payload.ContainsKey("user_id")
                || !"access".Equals(payload.ContainsKey("token_type") ? payload["token_type"] : null))
            {
                actionContext.Response = actionContext.Request.CreateResponse(HttpStatusCode.Unauthorized,
                    new Dictionary<string, string> { { "error", "توکن دسترسی نامعتبر یا منقضی شده است" } });
                return;
            }

            var identity = new ClaimsIdentity(new[] { new Claim(AuthHelper.UserIdClaim, payload["user_id"].ToString()) }, "Bearer");
            var principal = new ClaimsPrincipal(identity);
            actionContext.RequestContext.Principal = principal;
            // The principal is set on the request context, on the thread and on HttpContext,
            // because AuthHelper reads Thread.CurrentPrincipal.
            Thread.CurrentPrincipal = principal;
            if (HttpContext.Current != null)
                HttpContext.Current.User = principal;
        }
    }
}
