/*
 * Holds either Address or both coordinates; whichever form was not parsed keeps its default.
 */
using MvvmCross.Core.ViewModels;

namespace Chameleon.Core.PresentationHints
{
    public class NavigateToRouteHint : MvxPresentationHint
    {
        public string Address { get; set; }
        public double Latitude { get; set; }
        public double Longtitude { get; set; }
    }
}
