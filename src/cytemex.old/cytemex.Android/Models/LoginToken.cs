/*
 * Carries the token text returned by MFConnect's login request.
 */
namespace App.Android.Models
{
    public class LoginToken
    {
        public string Token { get; set; }
    }
}
