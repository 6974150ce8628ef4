using System.ComponentModel.DataAnnotations;

namespace Garratix.API.DTO.V2
{
    /// <summary>
    /// The V2 login (AuthController.Login) and the body of the V2 list actions.
    /// </summary>
    public class UserLoginRequest
    {
        /// <summary>
        /// By default [Required] rejects null, empty and whitespace-only strings.
        /// </summary>
        [Required]
        public string Username { get; set; }
        [Required]
        public string Password { get; set; }
        /// <summary>
        /// AppVersion is the only login field without [Required], so a client may leave it out.
        /// </summary>
        public string AppVersion { get; set; }
    }

    /// <summary>
    /// AuthController.RefreshToken and Logout: the refresh token that Login handed out.
    /// </summary>
    public class RefreshTokenRequest
    {
        [Required]
        public string RefreshToken { get; set; }
    }

    /// <summary>
    /// AuthController.ChangePassword: the user, the device (IMEI) and the old and new passwords.
    /// </summary>
    public class ChangePasswordRequest
    {
        [Required]
        public string Username { get; set; }
        [Required]
        public string IMEI { get; set; }
        [Required]
        public string OldPassword { get; set; }
        [Required]
        public string NewPassword { get; set; }
    }
}
