/*
 * Carries the address taken from a "mailto:" URL to the presenter.
 */
using MvvmCross.Core.ViewModels;

namespace Chameleon.Core.PresentationHints
{
    public class MailToHint : MvxPresentationHint
    {
        public string EmailAddress { get; set; }
    }
}
