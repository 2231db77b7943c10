// The start, as the Android host: logs in with args (domain, e-mail, password), then launches the app again.
using System;
using Android.App;
using Android.Webkit;
using Android.Widget;
using App.Android;

public static class Program
{
    public static void Main(string[] args)
    {
        new RentalServer("demo");
        Activity.Start(typeof(App.Android.App));
        var login = Activity.Shown;
        // args must hold the domain, e-mail and password, and fewer than three throws
        // IndexOutOfRangeException.
        login.FindViewById<EditText>(Resource.Id.domainname).Text = args[0];
        login.FindViewById<EditText>(Resource.Id.loginname).Text = args[1];
        login.FindViewById<EditText>(Resource.Id.loginpw).Text = args[2];
        login.FindViewById<Button>(Resource.Id.loginbutton).PerformClick();
        PrintScreen();
        // A second launch makes a new activity, so the next output shows the screen that it opens.
        Activity.Start(typeof(App.Android.App));
        PrintScreen();
    }

    private static void PrintScreen() => Console.WriteLine(Activity.Shown is MainActivity main
        ? "main screen: " + main.FindViewById<WebView>(Resource.Id.webView1).Url
        : "login screen");
}
