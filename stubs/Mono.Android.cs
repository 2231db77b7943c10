// Stand-in for the Android API that the app calls. Activity.Start plays the host: it makes an activity,
// shows it (Activity.Shown) and calls OnCreate. Views are kept per id; preferences live in memory.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Views;

namespace Android.App
{
    public class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
    }

    public class Application
    {
        public static Context Context { get; } = new Context();
    }

    public class Activity
    {
        private readonly Dictionary<int, View> views = new Dictionary<int, View>();

        public static Activity Shown { get; private set; }

        public Window Window { get; } = new Window();

        public static void Start(Type type)
        {
            var activity = (Activity)Activator.CreateInstance(type);
            Shown = activity;
            activity.OnCreate(null);
        }

        protected virtual void OnCreate(Bundle savedInstanceState) { }

        /// <summary>
        /// This runs OnCreate at once, before returning, unlike Android, which starts the activity
        /// later.
        /// </summary>
        public void StartActivity(Type type) => Start(type);

        public bool RequestWindowFeature(WindowFeatures featureId) => true;

        public void SetContentView(int layoutResId) => views.Clear();

        /// <summary>
        /// Any id gets a view of the requested type, made on first lookup, whereas Android gives
        /// null for an id the layout lacks.
        /// </summary>
        public T FindViewById<T>(int id) where T : View, new() =>
            (T)(views.TryGetValue(id, out var view) ? view : views[id] = new T());
    }
}

namespace Android.Content
{
    public enum FileCreationMode { Private }

    public interface ISharedPreferences
    {
        string GetString(string key, string defValue);
        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor
    {
        void PutString(string key, string value);
        void Commit();
    }

    public class Context
    {
        private static readonly Dictionary<string, Preferences> files = new Dictionary<string, Preferences>();

        public ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode) =>
            files.TryGetValue(name, out var preferences) ? preferences : files[name] = new Preferences();

        private class Preferences : Dictionary<string, string>, ISharedPreferences, ISharedPreferencesEditor
        {
            public string GetString(string key, string defValue) => TryGetValue(key, out var value) ? value : defValue;

            public ISharedPreferencesEditor Edit() => this;

            public void PutString(string key, string value) => this[key] = value;

            /// <summary>
            /// Commit does nothing here because PutString already writes straight through, unlike
            /// Android, where edits show only after Commit.
            /// </summary>
            public void Commit() { }
        }
    }
}

namespace Android.OS
{
    public class Bundle { }
}

namespace Android.Graphics
{
    public struct Color { }
}

namespace Android.Views
{
    public enum WindowFeatures { NoTitle }

    public enum WindowManagerFlags { Fullscreen }

    public class Window
    {
        public void SetFlags(WindowManagerFlags flags, WindowManagerFlags mask) { }
    }

    public class View
    {
        public event EventHandler Click;

        public void PerformClick() => Click?.Invoke(this, EventArgs.Empty);
    }
}

namespace Android.Widget
{
    public class Button : View { }

    public class EditText : View
    {
        public string Text { get; set; } = "";
    }
}

namespace Android.Webkit
{
    public interface IWebResourceRequest { }

    public class WebViewClient
    {
        public virtual bool ShouldOverrideUrlLoading(WebView view, IWebResourceRequest request) => false;
    }

    public class WebSettings
    {
        public bool JavaScriptEnabled { get; set; }
    }

    public class WebView : View
    {
        public WebSettings Settings { get; } = new WebSettings();

        public string Url { get; private set; }

        public void SetWebViewClient(WebViewClient client) { }

        public void LoadUrl(string url) => Url = url;
    }
}
