/*
 * Declares what the rest of the app resolves from Mvx: the home-page details, adding windows, and
 * finding a window by id.
 */
using Chameleon.Common.Elements;
using Chameleon.Core.Bootstrapper.BuilderElements;

namespace Chameleon.Core.Bootstrapper.Interfaces
{
    public interface IAppBuilder
    {
        ApplicationDetails ApplicationDetails { get; }

        IAppBuilder AddWindow(WindowBuilder windowBuilder);

        WindowElement FindWindow(string id);
    }
}
