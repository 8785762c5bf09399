// Stand-in for MvvmCross 5 (MvvmCross.Core, MvvmCross.Platform, MvvmCross.Droid), which cannot be had here:
// a small working replacement with only the members that Chameleon calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using MvvmCross.Core.Navigation;
using MvvmCross.Core.ViewModels;
using MvvmCross.Droid.Views;
using MvvmCross.Platform;
using MvvmCross.Platform.Droid.Platform;
using MvvmCross.Platform.Platform;

namespace MvvmCross.Platform
{
    public static class Mvx
    {
        private static readonly Dictionary<Type, object> Singletons = new Dictionary<Type, object>();

        public static void RegisterSingleton<TInterface>(TInterface instance) where TInterface : class => Singletons[typeof(TInterface)] = instance;

        /// <summary>
        /// An interface that was never registered throws KeyNotFoundException from the dictionary
        /// here, whereas MvvmCross throws its own resolve exception.
        /// </summary>
        public static TInterface Resolve<TInterface>() where TInterface : class => (TInterface)Singletons[typeof(TInterface)];

        internal static void Reset() => Singletons.Clear();
    }
}

namespace MvvmCross.Platform.Platform
{
    /// <summary>
    /// Only the Error level exists in this stub; MvvmCross also defines Diagnostic and Warning
    /// levels.
    /// </summary>
    public enum MvxTraceLevel { Error }

    public interface IMvxTrace { }
}

namespace MvvmCross.Platform.Droid.Platform
{
    public interface IMvxAndroidCurrentTopActivity
    {
        Activity Activity { get; }
    }

    internal class MvxAndroidCurrentTopActivity : IMvxAndroidCurrentTopActivity
    {
        public Activity Activity => Context.StartedLast;
    }
}

namespace MvvmCross.Core.ViewModels
{
    public interface IMvxViewModelLocatorCollection { }

    public interface IMvxApplication : IMvxViewModelLocatorCollection
    {
        void Initialize();
    }

    public interface IMvxAppStart
    {
        void Start(object hint = null);
    }

    public class MvxApplication : IMvxApplication
    {
        public virtual void Initialize() { }

        protected void RegisterAppStart<TViewModel>() where TViewModel : MvxViewModel => Mvx.RegisterSingleton<IMvxAppStart>(new MvxAppStart<TViewModel>());
    }

    public class MvxAppStart<TViewModel> : IMvxAppStart where TViewModel : MvxViewModel
    {
        public void Start(object hint = null) => Mvx.Resolve<IMvxNavigationService>().Navigate<TViewModel>();
    }

    public abstract class MvxViewModel
    {
        public virtual void Prepare() { }
    }

    public abstract class MvxViewModel<TParameter> : MvxViewModel
    {
        public abstract void Prepare(TParameter parameter);
    }

    public class MvxPresentationHint { }

    public interface IMvxViewModelLoader
    {
        MvxViewModel LoadViewModel(Type viewModelType);
    }

    public class MvxViewModelLoader : IMvxViewModelLoader
    {
        public MvxViewModel LoadViewModel(Type viewModelType)
        {
            // The view model is built with its public parameterless constructor, so one that needs
            // constructor arguments fails here with MissingMethodException, whereas MvvmCross can
            // supply them from its IoC container.
            var viewModel = (MvxViewModel)Activator.CreateInstance(viewModelType);
            viewModel.Prepare();
            return viewModel;
        }
    }
}

namespace MvvmCross.Core.Navigation
{
    public interface IMvxNavigationCache { }

    public interface IMvxNavigationService
    {
        Task Navigate<TViewModel>() where TViewModel : MvxViewModel;
        Task Navigate<TViewModel, TParameter>(TParameter param) where TViewModel : MvxViewModel<TParameter>;
        Task Navigate(string path);
        bool ChangePresentation(MvxPresentationHint hint);
    }

    // Loads the view model and hands it to the registered presenter.
    public class MvxNavigationService : IMvxNavigationService
    {
        private readonly IMvxViewModelLoader _viewModelLoader;

        public MvxNavigationService(IMvxNavigationCache navigationCache, IMvxViewModelLoader viewModelLoader) => _viewModelLoader = viewModelLoader;

        public Task Navigate<TViewModel>() where TViewModel : MvxViewModel => Show(_viewModelLoader.LoadViewModel(typeof(TViewModel)));

        public Task Navigate<TViewModel, TParameter>(TParameter param) where TViewModel : MvxViewModel<TParameter>
        {
            var viewModel = (TViewModel)_viewModelLoader.LoadViewModel(typeof(TViewModel));
            viewModel.Prepare(param);
            return Show(viewModel);
        }

        // MvvmCross follows the routes that view models register; none registers one here.
        public virtual Task Navigate(string path) => Task.CompletedTask;

        public bool ChangePresentation(MvxPresentationHint hint)
        {
            Mvx.Resolve<IMvxAndroidViewPresenter>().ChangePresentation(hint);
            return true;
        }

        private static Task Show(MvxViewModel viewModel)
        {
            Mvx.Resolve<IMvxAndroidViewPresenter>().Show(viewModel);
            return Task.CompletedTask;
        }
    }
}

namespace MvvmCross.Droid.Views
{
    public interface IMvxAndroidViewPresenter
    {
        void Show(MvxViewModel viewModel);
        void ChangePresentation(MvxPresentationHint hint);
    }

    public class MvxAndroidViewPresenter : IMvxAndroidViewPresenter
    {
        internal const string ViewModelExtra = "MvxViewModel";
        private readonly IEnumerable<Assembly> _viewAssemblies;
        private readonly Dictionary<Type, Func<MvxPresentationHint, bool>> _hintHandlers = new Dictionary<Type, Func<MvxPresentationHint, bool>>();

        public MvxAndroidViewPresenter(IEnumerable<Assembly> viewAssemblies) => _viewAssemblies = viewAssemblies;

        public void AddPresentationHintHandler<THint>(Func<THint, bool> action) where THint : MvxPresentationHint =>
            _hintHandlers[typeof(THint)] = hint => action((THint)hint);

        public void ChangePresentation(MvxPresentationHint hint)
        {
            if (_hintHandlers.TryGetValue(hint.GetType(), out var handler))
                handler(hint);
        }

        // Starts the activity of the view assemblies whose view model is this one's type.
        public void Show(MvxViewModel viewModel)
        {
            var activityType = typeof(MvxActivity<>).MakeGenericType(viewModel.GetType());
            var intent = new Intent(Application.Context, _viewAssemblies.SelectMany(a => a.GetTypes()).First(activityType.IsAssignableFrom));
            intent.Extras[ViewModelExtra] = viewModel;
            Application.Context.StartActivity(intent);
        }
    }

    public abstract class MvxActivity<TViewModel> : Activity where TViewModel : MvxViewModel
    {
        public TViewModel ViewModel { get; private set; }

        protected internal override void OnCreate(Bundle savedInstanceState) => ViewModel = (TViewModel)Intent.Extras[MvxAndroidViewPresenter.ViewModelExtra];
    }
}

namespace MvvmCross.Droid.Platform
{
    public abstract class MvxAndroidSetup
    {
        /// <summary>
        /// The application context is dropped in this stub; MvvmCross keeps it on the setup.
        /// </summary>
        protected MvxAndroidSetup(Context applicationContext) { }

        public void Initialize()
        {
            InitializeIoC();
            Mvx.RegisterSingleton(CreateDebugTrace());
            Mvx.RegisterSingleton<IMvxAndroidCurrentTopActivity>(new MvxAndroidCurrentTopActivity());
            var app = CreateApp();
            Mvx.RegisterSingleton(app);
            GetViewModelAssemblies();
            GetViewAssemblies();
            CreateViewPresenter();
            InitializeNavigationService(app);
            app.Initialize();
        }

        protected virtual void InitializeIoC() => Mvx.Reset();

        protected abstract IMvxTrace CreateDebugTrace();

        protected abstract IMvxApplication CreateApp();

        protected virtual IEnumerable<Assembly> GetViewModelAssemblies() => new[] { Mvx.Resolve<IMvxApplication>().GetType().Assembly };

        protected virtual IEnumerable<Assembly> GetViewAssemblies() => new[] { GetType().Assembly };

        protected abstract IMvxAndroidViewPresenter CreateViewPresenter();

        protected abstract IMvxNavigationService InitializeNavigationService(IMvxViewModelLocatorCollection collection);

        /// <summary>
        /// The locator collection is ignored and a plain loader is returned; MvvmCross builds its
        /// loader from that collection.
        /// </summary>
        protected IMvxViewModelLoader CreateViewModelLoader(IMvxViewModelLocatorCollection collection) => new MvxViewModelLoader();
    }
}
