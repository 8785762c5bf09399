/*
 * Carries the phone number taken from a "tel:" URL to the presenter.
 */
using MvvmCross.Core.ViewModels;

namespace Chameleon.Core.PresentationHints
{
    public class CallToHint : MvxPresentationHint
    {
        public string PhoneNumber { get; set; }
    }
}
