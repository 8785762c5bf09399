/*
 * Makes a plain Android button showing the element's text. Colors and background are not applied,
 * while a NavUrl tap is added by ElementProvider.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using Chameleon.Common.Elements;
using Chameleon.Common.Elements.Interface;

namespace Chameleon.Droid.CoreApp.Infrastructure.Elements.Strategies
{
    public class ButtonElementStrategy : ElementStrategy
    {
        public override View CreateView(IElement element, Context context)
        {
            return new Button(context) { Text = ((ButtonElement)element).Text };
        }
    }
}
