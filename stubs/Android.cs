// Stand-in for the Android device and Mono.Android, which cannot be had here: the application context,
// activities, intents, assets and the screen, with only the members that Chameleon and its host call.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Android.App;
using Android.Content.Res;
using Android.OS;
using Android.Util;
using Android.Views;

namespace Android.Content
{
    public class Context
    {
        // What another app on the device would take: the intents that start no activity of this app.
        public static readonly List<Intent> IntentsForOtherApps = new List<Intent>();

        internal static Activity StartedLast;

        public AssetManager Assets { get; } = new AssetManager();
        public Resources Resources { get; } = new Resources();

        /// <summary>
        /// Unlike Android, which hands an intent with no component to another app and calls a new
        /// activity's OnCreate later, this stub only records such an intent, and runs a named
        /// activity's OnCreate with a null bundle before returning.
        /// </summary>
        public void StartActivity(Intent intent)
        {
            if (intent.Component == null)
            {
                IntentsForOtherApps.Add(intent);
                return;
            }
            StartedLast = (Activity)Activator.CreateInstance(intent.Component);
            StartedLast.Intent = intent;
            StartedLast.OnCreate(null);
        }
    }

    public class Intent
    {
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionSend = "android.intent.action.SEND";
        public const string ActionDial = "android.intent.action.DIAL";
        public const string ExtraEmail = "android.intent.extra.EMAIL";

        public Intent(string action) => Action = action;
        public Intent(string action, Android.Net.Uri uri) : this(action) => Data = uri;
        public Intent(Context packageContext, Type type) => Component = type;

        public string Action { get; }
        public Type Component { get; }
        public string Type { get; private set; }
        public Android.Net.Uri Data { get; private set; }
        public IDictionary<string, object> Extras { get; } = new Dictionary<string, object>();

        public void SetType(string type) => Type = type;
        public void SetData(Android.Net.Uri data) => Data = data;
        public void PutExtra(string name, string[] value) => Extras[name] = value;
    }
}

namespace Android.Content.Res
{
    public class AssetManager
    {
        // The app's assets: the Assets folder beside the running program.
        public Stream Open(string fileName) => File.OpenRead(Path.Combine(AppContext.BaseDirectory, "Assets", fileName));
    }

    public class Resources
    {
        public DisplayMetrics DisplayMetrics { get; } = new DisplayMetrics();
    }
}

namespace Android.Util
{
    public class DisplayMetrics
    {
        /// <summary>
        /// The screen is fixed at 1080 by 1920 pixels, where Android reports the device's own size.
        /// </summary>
        public int WidthPixels => 1080;
        public int HeightPixels => 1920;
    }
}

namespace Android.App
{
    public class Application : Android.Content.Context
    {
        public static Android.Content.Context Context { get; } = new Application();
    }

    public class Activity : Android.Content.Context
    {
        public Android.Content.Intent Intent { get; internal set; }
        public View ContentView { get; private set; }

        protected internal virtual void OnCreate(Bundle savedInstanceState) { }

        public void SetContentView(View view) => ContentView = view;
    }
}

namespace Android.OS
{
    public class Bundle { }
}

namespace Android.Net
{
    public class Uri
    {
        private readonly string _uriString;

        private Uri(string uriString) => _uriString = uriString;

        public static Uri Parse(string uriString) => new Uri(uriString);

        public override string ToString() => _uriString;
    }
}

namespace Java.Lang
{
    public class Object { }
}

namespace Java.Util
{
    public class Locale
    {
        public static Locale Default => new Locale();

        public string Language => CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
    }
}
