/*
 * Shows a full-screen, title-less WebView with JavaScript enabled and loads the site whose domain
 * and token App stored in the "MF.App" preferences. The start URL is the domain, then a fixed path
 * segment, then the token as a query parameter.
 */
using Android.App;
using Android.Webkit;
using Android.OS;
using Android.Views;
using Android.Graphics;
using Android.Content;

namespace App.Android
{
    [Activity(Label = "AlreVan")]
    public class MainActivity : Activity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // Window features must be requested before SetContentView below, or Android throws.
            RequestWindowFeature(WindowFeatures.NoTitle);

            Window.SetFlags(WindowManagerFlags.Fullscreen, WindowManagerFlags.Fullscreen);

            SetContentView(Resource.Layout.Main);

            var webView = FindViewById<WebView>(Resource.Id.webView1);
            webView.Settings.JavaScriptEnabled = true;
            webView.SetWebViewClient(new HybridWebViewClient());

            ISharedPreferences sharedPreferences = Application.Context.GetSharedPreferences("MF.App", FileCreationMode.Private);
            var domain = sharedPreferences.GetString("domain", "");
            var token = sharedPreferences.GetString("token", "");
            var screen = "M/x_vuoTWHRtdFVlXj08DRhDyOi01V6M4R_mPmLjjilJ_slbzDdj8SeKapIiWTlYAP0";
            var startup = string.Format("{0}/{1}?token={2}", domain, screen, token);

            webView.LoadUrl (startup);
		}

        /// <summary>
        /// Setting a client keeps link navigation inside this WebView; the override keeps the base
        /// behaviour.
        /// </summary>
        private class HybridWebViewClient : WebViewClient
        {
            public override bool ShouldOverrideUrlLoading(WebView view, IWebResourceRequest request)
            {
                return base.ShouldOverrideUrlLoading(view, request);
            }
        }
    }
}
