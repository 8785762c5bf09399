/*
 * Holds app-wide static state, a list of Block entries and the current language that
 * AppBuilder.FindWindow reads, and starts the app on MainViewModel.
 */
using System.Collections.Generic;
using Chameleon.Core.Blocks;
using Chameleon.Core.ViewModels;
using MvvmCross.Core.ViewModels;

namespace Chameleon.Core
{
    public class App : MvxApplication
    {
        public static IList<Block> Blocks { get; } = new List<Block>();

        public static string CurrentLanguage { get; private set; }

        public static void SetCurrentLanguage(string language)
        {
            CurrentLanguage = language;
        }

        public override void Initialize()
        {
            RegisterAppStart<MainViewModel>();
        }
    }
}
