// An example that does the Android host's part and no more: it starts MobiliseYourBusiness on the host's
// stand-in and prints the screen on top; each line read names a view shown, which it taps, then prints the
// new screen or the intent that another app on the device would take.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using MvvmCross.Platform.Droid.Platform;

namespace MobiliseYourBusiness.Droid
{
    public static class Program
    {
        public static void Main()
        {
            Start();
            Console.Write(Screen());
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                var intents = Context.IntentsForOtherApps.Count;
                if (!Tap(line))
                    Console.WriteLine("Nothing shown is named \"" + line + "\".");
                else if (Context.IntentsForOtherApps.Count > intents)
                {
                    var intent = Context.IntentsForOtherApps.Last();
                    Console.WriteLine("Another app takes: " + intent.Action + " " + intent.Data + " " + intent.Type + " "
                        + string.Join(" ", intent.Extras.Select(e => e.Key + "=" + string.Join(",", (string[])e.Value))));
                }
                else
                    Console.Write(Screen());
            }
        }

        public static void Start()
        {
            new Setup(Application.Context).Initialize();
            Mvx.Resolve<IMvxAppStart>().Start();
        }

        public static Activity TopActivity => Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity;

        // The views shown on top with their depth and the view a tap on them reaches: the nearest with a click.
        public static IEnumerable<(View View, int Depth, View Tapped)> Shown(View view = null, int depth = 0, View tapped = null)
        {
            view = view ?? TopActivity.ContentView;
            if (view.Visibility == ViewStates.Gone)
                yield break;
            tapped = view.HasOnClickListeners ? view : tapped;
            yield return (view, depth, tapped);
            var group = view as ViewGroup;
            for (var i = 0; i < (group?.ChildCount ?? 0); i++)
                foreach (var shown in Shown(group.GetChildAt(i), depth + 1, tapped))
                    yield return shown;
        }

        // Taps the first view shown whose text or image is the name given; false when none is.
        public static bool Tap(string name)
        {
            var shown = Shown().FirstOrDefault(s => Name(s.View) == name);
            shown.Tapped?.PerformClick();
            return shown.View != null;
        }

        private static string Name(View view) => (view as TextView)?.Text ?? (view as ImageView)?.Drawable?.SourceName;

        private static string Screen() => string.Concat(Shown().Select(s => new string(' ', 2 * s.Depth) + s.View.GetType().Name
            + (s.View is TextView ? " \"" + Name(s.View).Replace("\n", "\\n") + "\" " + Hex(((TextView)s.View).CurrentTextColor) : "")
            + (s.View is ImageView ? " " + Name(s.View) : "")
            + (s.View.Background is ColorDrawable ? " on " + Hex(((ColorDrawable)s.View.Background).Color) : "")
            + (s.View.HasOnClickListeners ? " [tap]" : "") + "\n"));

        private static string Hex(Color? color) => color.HasValue ? $"#{color.Value.A:X2}{color.Value.R:X2}{color.Value.G:X2}{color.Value.B:X2}" : "";
    }
}
