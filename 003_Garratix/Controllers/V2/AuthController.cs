/*
 * Issues, renews and revokes JSON Web Tokens signed with HMAC-SHA256 for the v2 API, and lets a
 * user change their password from a registered device. Login and ChangePassword start from a
 * payload holding only user_id. GenerateAccessToken and GenerateRefreshToken stamp exp and
 * token_type on that payload, then GenerateToken signs it with the matching secret. RefreshToken
 * and Logout read tokens back through DecodeToken, which checks the signature and expiry against
 * the refresh secret. The secrets and the refresh lifetime come from environment variables read in
 * the constructor, and failures answer with JSON errors built by the base class helpers.
 */
namespace Garratix.Controllers.V2
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using System.Text;
    using BusinessLogic.App;
    using BusinessLogic.Doctors;
    using BusinessLogic.Infrastructure;
    using BusinessLogic.Profile;
    using Common.Utils;
    using API.DTO;
    using API.DTO.V2;
    using Newtonsoft.Json;
    using System.Security.Cryptography;
    using System.Web.Http;
    using JWT.Exceptions;
    [System.Web.Http.RoutePrefix("api/v2/{controller}/{action}")]
    public class AuthController : BaseController
    {
        private readonly string _accessSecretKey;
        private readonly string _refreshSecretKey;
        private readonly int _tokenExpirationHour;
        #region Constructor

        private readonly IUserService _userService;
        private readonly IAppService _appService;

        /// <summary>
        /// TOKEN_EXPIRATION_HOUR must parse as an integer, or int.Parse throws and the controller
        /// cannot be constructed.
        /// </summary>
        public AuthController()
        {
            _userService = IoC.Resolve<IUserService>();
            _appService = IoC.Resolve<IAppService>();
            _accessSecretKey = Environment.GetEnvironmentVariable("ACCESS_SECRET_KEY");
            _refreshSecretKey = Environment.GetEnvironmentVariable("REFRESH_SECRET_KEY");
            _tokenExpirationHour = int.Parse(Environment.GetEnvironmentVariable("TOKEN_EXPIRATION_HOUR"));
        }
        #endregion

        [HttpPost]
        public IHttpActionResult Login([FromBody] UserLoginRequest request)
        {
            var error = ValidateRequestError(request);
            if (error != null)
            {
                return ValidateRequestError(request);
            }
            User user = _userService.GetUserByUserName(request.Username);
            CheckLogin checklogin = new CheckLogin();
            checklogin.Check(request.Username, request.Password);
            // A user id of 0 is treated as no such user. An unknown name and a wrong password get
            // the same message.
            if (user.UserID is 0 || !checklogin.passwordMatches(user, request.Password))
            {
                return BadRequest("نام کاربری یا رمز عبور اشتباه است", HttpStatusCode.BadRequest);
            }
            Version appVersion = CommonHelper.StringToVersion(request.AppVersion);
            var conditionVersion = _appService.GetGarratixVersion();
            // The client must report at least the version the app service returns. For example, a
            // minimum of 2.3.0 rejects a client at 2.2.9 and accepts 2.3.0 or later.
            if (conditionVersion > appVersion)
            {
                return BadRequest("نسخه جدیدی از ماریس در دسترس می باشد، لطفا نسخه جدید را دریافت و نصب کنید", HttpStatusCode.BadRequest);
            }
            // Both tokens are built from one dictionary. Each generator overwrites exp and
            // token_type and serializes at once, so the access token is fixed before the refresh
            // call changes the shared values.
            var payload = GetJWTPayload(user.UserID);
            var accessToken = GenerateAccessToken(payload);
            var refreshToken = GenerateRefreshToken(payload);

            return Ok(new DataRes<string, string>(accessToken, refreshToken));
        }

        [HttpPost]
        public IHttpActionResult RefreshToken([FromBody] RefreshTokenRequest refreshTokenRequest)
        {
            var error = ValidateRequestError(refreshTokenRequest);
            if (error != null)
            {
                return ValidateRequestError(refreshTokenRequest);
            }
            var refreshToken = refreshTokenRequest.RefreshToken;
            // The service check runs before any decoding, so a token it rejects never reaches the
            // signature check.
            if (!_userService.IsRefreshTokenValid(refreshToken))
            {
                return BadRequest("توکن منقضی شده یا نامعتبر است", HttpStatusCode.BadRequest);
            }

            try
            {
                // DecodeToken reports a bad signature or a past exp as SecurityException, which
                // the last catch turns into a 401. An access token fails here too, because it is
                // signed with the other secret unless the two secrets are equal.
                var payload = DecodeToken(refreshToken, _refreshSecretKey);

                if (payload["token_type"].ToString() != "refresh")
                {
                    throw new Exception("Invalid token type.");
                }

                // The decoded payload is reused, so user_id and any other claim carry over. Each
                // generator in turn overwrites exp and token_type.
                var accessToken = GenerateAccessToken(payload);
                var refreshTokenNew = GenerateRefreshToken(payload);

                return Ok(new SuccessRes<DataRes<string, string>>(new DataRes<string, string>(accessToken, refreshTokenNew)));
            }
            catch (TokenExpiredException)
            {

                return BadRequest("توکن منقضی شده است.", HttpStatusCode.Unauthorized);
            }
            catch (SignatureVerificationException)
            {

                return BadRequest("امضای نادرست رفرش توکن! با پشتیبانی تماس بگیرید.", HttpStatusCode.Unauthorized);
            }
            catch (System.Security.SecurityException)
            {

                return BadRequest("توکن منقضی شده یا نامعتبر است", HttpStatusCode.Unauthorized);
            }
        }

        [JWTAuthentication]
        [HttpPost]
        public IHttpActionResult Logout([FromBody] RefreshTokenRequest refreshTokenRequest)
        {
            var refreshToken = refreshTokenRequest.RefreshToken;
            var userId = AuthHelper.CurrentUserId();
            // Json.NET reads exp as a Unix-seconds number, which is parsed and converted to the
            // UTC time stored with the blacklisted token.
            var exp = DecodeToken(refreshToken, _refreshSecretKey)["exp"];
            long expUnix = long.Parse(exp.ToString());
            var expTime = DateTimeOffset.FromUnixTimeSeconds(expUnix).UtcDateTime;

            _userService.AddBlacklistToken(refreshToken, userId, expTime);
            return Ok("شما خارج شدید.");
        }


        /// <summary>
        /// Without a verb attribute, Web API routes this action by POST, since its name starts with
        /// no HTTP verb. The user is identified by Username and by a device serial matching IMEI,
        /// not by a token.
        /// </summary>
        public IHttpActionResult ChangePassword([FromBody] ChangePasswordRequest request)
        {

            var error = ValidateRequestError(request);
            if (error != null)
            {
                return ValidateRequestError(request);
            }
            User userInfo = _userService.GetUserByUserName(request.Username);
            CheckLogin checklogin = new CheckLogin();

            bool isValidDevice = _userService.GetAllDeviceByUserId(userInfo.UserID)
                      .Any(device => device.SerialNumber == request.IMEI);
            if (!isValidDevice)
            {
                return BadRequest("این دستگاه متعلق به این کاربر نمی باشد", HttpStatusCode.BadRequest);
            }
            // PubProductChange turns a plain password into the form stored in Pass, so both sides
            // are compared in that form.
            if (userInfo.Pass != checklogin.PubProductChange(request.OldPassword))
            {
                return BadRequest("رمز عبور فعلی را صحیح وارد نمایید", HttpStatusCode.BadRequest);
            }
            if (userInfo.Pass == checklogin.PubProductChange(request.NewPassword))
            {
                return BadRequest("رمز عبور جدید با رمز عبور فعلی نباید یکسان باشند", HttpStatusCode.BadRequest);
            }
            // This compares the raw texts, while the check above compares their stored forms.
            if (request.OldPassword == request.NewPassword)
            {
                return BadRequest(
                 "با تغییر رمز عبور، امنیت حساب شما افزایش می‌یابد. بنابراین، امکان استفاده از رمز عبور قبلی شما وجود ندارد. لطفاً یک رمز عبور جدید و امن انتخاب کنید.",
                 HttpStatusCode.BadRequest
                );
            }
            if (!checklogin.validatePassword(request.NewPassword))
            {
                return BadRequest("رمز عبور جدید می بایست حداقل 6 کاراکتر و ترکیبی از حروف بزرگ و کوچک انگلیسی، اعداد و نمادها باشد", HttpStatusCode.BadRequest);
            }

            // After the new password is saved, the must-change flag is cleared and fresh tokens
            // are issued. Each token gets its own copy of the payload.
            _userService.UpdateUserPassword(checklogin.PubProductChange(request.NewPassword), userInfo.UserID);
            _userService.UpdateMustChangePass(userInfo.UserID, false);
            var payload = GetJWTPayload(userInfo.UserID);
            var accessToken = GenerateAccessToken(new Dictionary<string, object>(payload));
            var refreshToken = GenerateRefreshToken(new Dictionary<string, object>(payload));

            return Ok(new DataRes<string, string>(accessToken, refreshToken));
        }


        #region Jwt

        /// <summary>
        /// Drops the padding and swaps + and / for URL-safe characters. For example, 1 byte gives 4
        /// base64 characters ending in ==, which is sent as 2.
        /// </summary>
        private string Base64UrlEncode(byte[] input)
        {
            return Convert.ToBase64String(input)
                .TrimEnd('=')
                .Replace('+', '-')
                .Replace('/', '_');
        }

        /// <summary>
        /// Restores the padding that Base64UrlEncode removed: a remainder of 2 gets ==, and a
        /// remainder of 3 gets =. No byte count gives a remainder of 1, and such input makes
        /// FromBase64String throw FormatException.
        /// </summary>
        private byte[] Base64UrlDecode(string input)
        {
            string base64 = input.Replace('-', '+').Replace('_', '/');
            switch (base64.Length % 4)
            {
                case 2: base64 += "=="; break;
                case 3: base64 += "="; break;
            }

            return Convert.FromBase64String(base64);
        }

        /// <summary>
        /// Signs the already-encoded header and payload joined by a dot, using the secret's UTF-8
        /// bytes as the HMAC key.
        /// </summary>
        private string GenerateSignature(string header, string payload, string secretKey)
        {
            using (var hmac = new HMACSHA256(Encoding.UTF8.GetBytes(secretKey)))
            {
                var token = $"{header}.{payload}";
                var signature = hmac.ComputeHash(Encoding.UTF8.GetBytes(token));
                return Base64UrlEncode(signature);
            }
        }
        public string GenerateAccessToken(IDictionary<string, object> payload)
        {
            // Access tokens last 30 minutes: when issued at Unix second t, exp is t + 1800.
            payload["exp"] = DateTimeOffset.UtcNow.AddMinutes(30).ToUnixTimeSeconds();
            payload["token_type"] = "access";

            return GenerateToken(payload, _accessSecretKey);
        }

        public string GenerateRefreshToken(IDictionary<string, object> payload)
        {
            // With TOKEN_EXPIRATION_HOUR set to 24, exp is the current time plus 86400 seconds.
            payload["exp"] = DateTimeOffset.UtcNow.AddHours(_tokenExpirationHour).ToUnixTimeSeconds();
            payload["token_type"] = "refresh";

            return GenerateToken(payload, _refreshSecretKey);
        }

        private string GenerateToken(IDictionary<string, object> payload, string secretKey)
        {
            var header = new Dictionary<string, object>
            {
                {"alg", "HS256"},
                {"typ", "JWT"}
            };

            var headerJson = JsonConvert.SerializeObject(header);
            var payloadJson = JsonConvert.SerializeObject(payload);

            var base64UrlHeader = Base64UrlEncode(Encoding.UTF8.GetBytes(headerJson));
            var base64UrlPayload = Base64UrlEncode(Encoding.UTF8.GetBytes(payloadJson));

            var signature = GenerateSignature(base64UrlHeader, base64UrlPayload, secretKey);

            // The token has the form header.payload.signature, each part base64url, which
            // DecodeToken splits on the two dots.
            return $"{base64UrlHeader}.{base64UrlPayload}.{signature}";
        }

        private DateTimeOffset UnixTimeSecondsToDateTimeOffset(long unixTimeSeconds)
        {
            DateTimeOffset dateTimeOffset = new DateTimeOffset(1970, 1, 1, 0, 0, 0, TimeSpan.Zero);
            return dateTimeOffset.AddSeconds(unixTimeSeconds);
        }

        public IDictionary<string, object> DecodeToken(string token, string secretKey)
        {
            var parts = token.Split('.');
            if (parts.Length != 3)
            {
                throw new ArgumentException("Token must consist of three parts.");
            }
            var headerEncoded = parts[0];
            var payloadEncoded = parts[1];
            var signature = parts[2];


            // Malformed base64 or JSON throws here, before any signature check.
            var decodedHeaderJson = Encoding.UTF8.GetString(Base64UrlDecode(headerEncoded));
            var decodedPayloadJson = Encoding.UTF8.GetString(Base64UrlDecode(payloadEncoded));


            var decodedHeader = JsonConvert.DeserializeObject<Dictionary<string, object>>(decodedHeaderJson);
            var decodedPayload = JsonConvert.DeserializeObject<Dictionary<string, object>>(decodedPayloadJson);


            // The signature is recomputed over the parts exactly as received, so any change to the
            // header or payload text makes the comparison fail.
            var expectedSignature = GenerateSignature(headerEncoded, payloadEncoded, secretKey);


            if (signature != expectedSignature)
            {
                throw new System.Security.SecurityException("Invalid token signature.");
            }
            // Json.NET reads a whole-number exp into object as long, so only that form is checked.
            // A token without exp is not checked for expiry here.
            if (decodedPayload.TryGetValue("exp", out var expValue) && expValue is long expUnix)
            {
                DateTimeOffset expDate = UnixTimeSecondsToDateTimeOffset(expUnix);
                if (expDate < DateTimeOffset.UtcNow)
                {
                    throw new System.Security.SecurityException("Token has expired.");
                }
            }
            return decodedPayload;
        }

        /// <summary>
        /// Each call returns a new dictionary, which the token generators then fill with exp and
        /// token_type.
        /// </summary>
        public Dictionary<string, object> GetJWTPayload(int userId)
        {

            return new Dictionary<string, object>
            {
                {"user_id",userId }
            };
        }

        #endregion

    }
}
