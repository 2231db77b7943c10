/*
 * Shows a login screen that collects a domain name, user name and password, and keeps the domain
 * and a token in the private "MF.App" preferences for MainActivity to read. On create, a stored
 * non-empty domain and token start MainActivity straight away. The login button sends the typed
 * credentials to MFConnect.Validate against the saved domain, and a returned token is saved before
 * MainActivity is started.
 */
using System;
using Android.App;
using Android.Widget;
using Android.OS;
using Android.Content;
using Android.Views;

namespace App.Android
{
    [Activity(Label = "AlreVan", MainLauncher = true)]
    public class App : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            if (AreSettingsComplete())
            {
                StartActivity(typeof(MainActivity));
            }

            SetContentView(Resource.Layout.login);

            Button loginButton = FindViewById<Button>(Resource.Id.loginbutton);
            loginButton.Click += Login_Click;
        }

        private void Login_Click(object sender, EventArgs e)
        {
            var username = FindViewById<EditText>(Resource.Id.loginname).Text;
            var password = FindViewById<EditText>(Resource.Id.loginpw).Text;

            ValidateSettings(username, password);
        }

        public void ValidateSettings(string username, string password)
        {
            // Writes the domain first, with an empty token, so the read below sees the host just
            // typed; if validation fails the token stays empty and the next launch shows the login
            // screen again.
            SaveSettings("");

            ISharedPreferences sharedPreferences = Application.Context.GetSharedPreferences("MF.App", FileCreationMode.Private);
            var domain = sharedPreferences.GetString("domain", "");
            var response = new Models.MFConnect().Validate(domain, username, password);

            if (response != null)
            { 
                SaveSettings(response.Token);
                StartActivity(typeof(MainActivity));
            }
        }

        public bool AreSettingsComplete()
        {
            ISharedPreferences sharedPreferences = Application.Context.GetSharedPreferences("MF.App", FileCreationMode.Private);
            var domain = sharedPreferences.GetString("domain", "");
            var token = sharedPreferences.GetString("token", "");

            return !((domain == "") || (token == ""));
        }

        public void SaveSettings(string token)
        {
            var domainName = FindViewById<EditText>(Resource.Id.domainname);
            ISharedPreferencesEditor editor = Application.Context.GetSharedPreferences("MF.App", FileCreationMode.Private).Edit();
            editor.PutString("domain", string.Format("https://{0}.rental.example", domainName.Text));
            editor.PutString("token", token);
            editor.Commit();
        }
    }
}
