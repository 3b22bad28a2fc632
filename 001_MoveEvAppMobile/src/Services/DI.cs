/*
 * Static service locator and navigation helper. Init registers singletons, lets the caller add or
 * replace registrations through onCreated, and builds the provider that Get<T> resolves from, so
 * Init must run before any Get call. CurrentApplication follows Application.Current and hooks its
 * PageAppearing event. That hook and the Navigation property both flush callbacks queued by
 * GetNavigation(func) once an INavigation is found. Lookups walk from the main page through tabs,
 * navigation pages and stacks to the topmost page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.DependencyInjection;
using Move.EvApp.Mobile.Services.Interfaces;
using Move.EvApp.Mobile.ViewModels;
using Move.EvApp.Shared.Services.Interfaces;
using Move.EvApp.Mobile.Views;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Services
{
    public static class DI
    {
        private static Application _application;
        public static Application CurrentApplication
        {
            get
            {
                // Re-syncs lazily: when Application.Current has changed since the last read,
                // assigning through the setter moves the event subscription to the new instance.
                if (_application != Application.Current)
                {
                    CurrentApplication = Application.Current;
                }
                return _application;
            }

            set
            {
                // Detaches from the previous application first, so an old instance can no longer
                // trigger listeners.
                if (_application != null)
                    _application.PageAppearing -= Application_Appearing;
                
                _application = value;

                if (_application != null)
                {
                    _application.PageAppearing += Application_Appearing;
                    // Runs the handler at once for the current main page, so queued listeners need
                    // not wait for another page to appear.
                    Application_Appearing(_application, _application.MainPage);
                }
            }
        }

        /// <summary>
        /// Callbacks waiting for a navigation object. Each one runs at most once, on the next
        /// NotifyNavigationChanged, and is then dropped.
        /// </summary>
        private static readonly List<Action<INavigation>> NavigationListeners = new List<Action<INavigation>>();

        public static void Init(AppId appId, IDeviceService deviceService, IImageService imageService, IPdfViewerService pdfViewerService, Action<ServiceCollection> onCreated = null)
        {
            // Setting null unsubscribes from any application tracked by an earlier Init. The
            // getter reattaches to Application.Current on its next read.
            CurrentApplication = null;
            AppId = appId;

            var services = new ServiceCollection();
            services.AddSingleton<IRestApiServiceClient, RestApiServiceClient>();
            services.AddSingleton<ISettingsService, CrossSettingsService>();

            services.AddSingleton<IOAuthRestApiServiceClient, OAuthRestApiServiceClient>();
            services.AddSingleton<IDriverServiceClient, DriverServiceClient>();
            services.AddSingleton<IAndChargeServiceClient, AndChargeServiceClient>();


            services.AddSingleton(deviceService);
            services.AddSingleton<IOnlineMapPinsService, OnlineMapPinsService>();
            services.AddSingleton<IOfflineMapPinsService, OfflineMapPinsService>();

            services.AddSingleton<ISecurePortalAccountStoreService, SecurePortalAccountStoreService>();

            services.AddSingleton(imageService);
            services.AddSingleton(pdfViewerService);
            services.AddSingleton<MainViewModel>();
            services.AddSingleton<MapViewModel>();
            services.AddSingleton<FavoriteViewModel>();
            services.AddSingleton<StartPopupViewModel>();
            services.AddSingleton<ISplashScreenService, SplashScreenService>();

            services.AddSingleton<UrlService>();

            // Runs before BuildServiceProvider, so registrations added here are part of the
            // provider. With Microsoft DI, a later registration of the same type wins when a
            // single instance is resolved.
            onCreated?.Invoke(services);

            ServiceProvider = services.BuildServiceProvider();
        }

        public static AppId AppId { get; private set; }

        public static DeviceOs DeviceOs => Get<IDeviceService>().GetOs();

        public static IServiceProvider ServiceProvider { get; private set; }

        /// <summary>
        /// Unit tests report Android so that platform checks still get a value. Any other DeviceOs
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        public static string RuntimePlatform => DeviceOs switch
        {
            DeviceOs.Android => Device.RuntimePlatform,
            DeviceOs.Ios => Device.RuntimePlatform,
            DeviceOs.UnitTest => Device.Android,
            _ => throw new ArgumentOutOfRangeException()
        };

        public static INavigation Navigation
        {
            get
            {
                // Reading this property also flushes pending listeners whenever a navigation is
                // found.
                var navigation = GetNavigation();
                if (navigation != null)
                {
                    NotifyNavigationChanged(navigation);
                }

                return navigation;
            }
        }

        private static void NotifyNavigationChanged(INavigation navigation)
        {
            // Iterates over a snapshot so that callbacks can modify the list without invalidating
            // the enumeration.
            foreach (var func in NavigationListeners.ToArray())
            {
                func(navigation);
            }

            NavigationListeners.Clear();
        }

        private static void Application_Appearing(object sender, Page page)
        {
            var navigation = page?.Navigation;
            if (navigation != null)
            {
                NotifyNavigationChanged(navigation);
            }
        }

        public static T Get<T>()
        {
            // Throws when T has no registration, and fails before Init because the provider is
            // still null.
            return ServiceProvider.GetRequiredService<T>();
        }

        /// <summary>
        /// Returns the navigation when it is available and does not call func in that case, so the
        /// caller must use the result itself. Otherwise it queues func for later and returns null.
        /// </summary>
        public static INavigation GetNavigation(Action<INavigation> func)
        {
            var navigation = GetNavigation();
            if (navigation == null)
            {
                NavigationListeners.Add(func);
            }

            return navigation;
        }

        private static INavigation GetNavigation()
        {
            // A null MainPage passes through GetCurrentPage as null, so the result is null rather
            // than an exception.
            var page = CurrentApplication?.MainPage.GetCurrentPage();
            return page == null ? null : GetTopNavigation(page, new List<Page>());
        }

        private static INavigation GetTopNavigation(Page page, ICollection<Page> viewedPages)
        {
            // The pushed stack is checked before the modal stack, so at each level a different top
            // page on the pushed stack is followed first.
            var navigationStacks = new[]
            {
                page.Navigation.NavigationStack, page.Navigation.ModalStack
            };

            foreach (var stack in navigationStacks)
            {
                if (stack.Any())
                {
                    var newPage = stack.Last().GetCurrentPage();
                    // Skipping the page itself and any page already visited stops the recursion
                    // from looping when a stack ends with its own page.
                    if (!ReferenceEquals(newPage, page) && !viewedPages.Contains(newPage))
                    {
                        viewedPages.Add(page);
                    
                        return GetTopNavigation(newPage, viewedPages);
                    }
                }
            }

            return page.Navigation;
        }

        /// <summary>
        /// Unwraps container pages: a MultiPage gives its selected child, a NavigationPage gives
        /// its top page, and any other page gives itself.
        /// </summary>
        private static Page GetCurrentPage(this Page page)
        {
            return (page as MultiPage<Page>)?.CurrentPage
                ?? (page as NavigationPage)?.CurrentPage
                ?? page;
        }

        public static Page GetCurrentTab()
        {
            // Null unless the main page is the app's MainPage type.
            return (CurrentApplication?.MainPage as MainPage)?.CurrentTab;
        }
    }
}
