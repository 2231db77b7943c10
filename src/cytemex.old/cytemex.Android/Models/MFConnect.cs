/*
 * Posts the credentials as a URL-encoded form to the domain's GetPDAToken endpoint and wraps the
 * raw response body in a LoginToken.
 */
using System;
using System.Text;
using System.Net;
using System.Collections.Specialized;

namespace App.Android.Models
{
    public class MFConnect
    {
        public LoginToken Validate(string domain, string username, string password)
        {
            try
            {
                string uri = string.Format("{0}/Authorization/GetPDAToken", domain);

                var values = new NameValueCollection();
                values.Add("email", username);
                values.Add("password", password);

                // This sets the allowed protocols for the whole process, not just this request.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

                using (var client = new WebClient())
                {
                    client.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                    var response = client.UploadValues(uri, "POST", values);

                    // The entire body, decoded as UTF-8, becomes the token without any parsing.
                    return new LoginToken { Token = Encoding.UTF8.GetString(response) };
                }
            }
            catch(Exception)
            {
                // Any failure, such as a network error or an error status raised by WebClient,
                // returns null, which App treats as a failed login.
                return null;
            }
        }
    }
}
