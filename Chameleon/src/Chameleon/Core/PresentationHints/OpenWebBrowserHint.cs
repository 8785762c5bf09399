/*
 * Carries a whole http or https URL to the presenter.
 */
using MvvmCross.Core.ViewModels;

namespace Chameleon.Core.PresentationHints
{
    public class OpenWebBrowserHint : MvxPresentationHint
    {
        public string Url { get; set; }
    }
}
