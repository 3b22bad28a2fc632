// Stand-in for Xamarin.Forms.Platform.Android (Xamarin.Android only): Forms.Init installs a
// headless Xamarin.Forms platform, in which a single main thread runs what the UI posts, and
// alerts, action sheets and prompts wait for the device's answer. The application's properties are
// kept in the app's data folder. Renderers keep their element and native control as state; nothing
// is drawn.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Net.Http;
using System.Reflection;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
    public static class Forms
    {
        public static bool IsInitialized { get; private set; }

        public static Context Context { get; private set; }

        public static void Init(Context context, Bundle bundle)
        {
            Context = context;
            if (IsInitialized) return;
            Device.PlatformServices = new Platform.Android.HeadlessPlatformServices();
            Device.Info = new Platform.Android.HeadlessDeviceInfo();
            Device.SetIdiom(TargetIdiom.Phone);
            DependencyService.Register<ISystemResourcesProvider, Platform.Android.HeadlessSystemResources>();
            DependencyService.Register<IDeserializer, Platform.Android.HeadlessDeserializer>();
            Platform.Android.Dialogs.Listen();
            IsInitialized = true;
        }
    }
}

namespace Xamarin.Forms.Platform.Android
{
    /// <summary>
    /// The UI thread: actions posted from any thread run in order when the device runs the queue,
    /// and awaits on it come back to it.
    /// </summary>
    public sealed class MainThread : SynchronizationContext
    {
        private static readonly BlockingCollection<Action> Queue = new BlockingCollection<Action>();
        private static int _generation;
        private static MainThread Context = new MainThread(0);
        private readonly int _contextGeneration;

        private MainThread(int generation) => _contextGeneration = generation;

        public static Thread Thread { get; private set; }

        /// <summary>
        /// Makes the calling thread the main thread.
        /// </summary>
        public static void Attach()
        {
            Thread = System.Threading.Thread.CurrentThread;
            SetSynchronizationContext(Context);
        }

        public static bool IsMainThread => System.Threading.Thread.CurrentThread == Thread;

        /// <summary>
        /// What was queued or is still to come from the app that ran before is dropped, as when its
        /// process ends: its awaits come back to a context that no longer runs them.
        /// </summary>
        public static void Reset()
        {
            Context = new MainThread(Interlocked.Increment(ref _generation));
            while (Queue.TryTake(out _))
            {
            }
        }

        public static void Post(Action action) => Context.Post(_ => action(), null);

        /// <summary>
        /// Runs what is queued until the queue stays empty for the quiet time; false when the
        /// deadline passes first.
        /// </summary>
        public static bool RunUntilIdle(TimeSpan quiet, TimeSpan deadline)
        {
            var end = DateTime.UtcNow + deadline;
            while (DateTime.UtcNow < end)
            {
                if (!Queue.TryTake(out var action, quiet)) return true;
                action();
            }

            return false;
        }

        public override void Post(SendOrPostCallback d, object state) => Queue.Add(() =>
        {
            if (_contextGeneration == _generation) d(state);
        });

        public override void Send(SendOrPostCallback d, object state)
        {
            if (IsMainThread) d(state);
            else
            {
                using var done = new ManualResetEventSlim();
                Queue.Add(() =>
                {
                    d(state);
                    done.Set();
                });
                done.Wait();
            }
        }
    }

    /// <summary>
    /// The alerts, action sheets and prompts that pages show, until the device answers them.
    /// </summary>
    public static class Dialogs
    {
        public static ObservableCollection<object> Pending { get; } = new ObservableCollection<object>();

        internal static void Listen()
        {
            MessagingCenter.Subscribe<Page, AlertArguments>(Pending, Page.AlertSignalName, (page, args) => Pending.Add(args));
            MessagingCenter.Subscribe<Page, ActionSheetArguments>(Pending, Page.ActionSheetSignalName, (page, args) => Pending.Add(args));
            MessagingCenter.Subscribe<Page, PromptArguments>(Pending, Page.PromptSignalName, (page, args) => Pending.Add(args));
        }

        /// <summary>
        /// Answers the oldest dialog: an alert with yes or no, a sheet with a button, a prompt with
        /// a text (its cancel button, or null, cancels).
        /// </summary>
        public static void Answer(string answer)
        {
            if (Pending.Count == 0) throw new InvalidOperationException("No dialog waits for an answer.");
            var dialog = Pending[0];
            Pending.RemoveAt(0);
            switch (dialog)
            {
                case AlertArguments alert:
                    alert.SetResult(answer == alert.Accept || answer == "yes" || (alert.Cancel == null && answer == "ok"));
                    break;
                case ActionSheetArguments sheet:
                    sheet.SetResult(answer);
                    break;
                case PromptArguments prompt:
                    prompt.SetResult(answer == prompt.Cancel ? null : answer);
                    break;
            }
        }
    }

    public class HeadlessPlatformServices : IPlatformServices
    {
        private static readonly HttpClient Client = new HttpClient();

        public bool IsInvokeRequired => !MainThread.IsMainThread;

        /// <summary>
        /// Always Light in this stub; Xamarin.Forms on Android reads the theme from the device's
        /// night-mode setting.
        /// </summary>
        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        public string RuntimePlatform => Device.Android;

        public void BeginInvokeOnMainThread(Action action) => MainThread.Post(action);

        public Ticker CreateTicker() => new HeadlessTicker();

        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        public string GetHash(string input) => GetMD5Hash(input);

        public string GetMD5Hash(string input) => Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(input)));

        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => size switch
        {
            NamedSize.Micro => 10,
            NamedSize.Small => 14,
            NamedSize.Medium => 17,
            NamedSize.Large => 22,
            _ => 14
        };

        public Color GetNamedColor(string name) => Color.Default;

        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => Client.GetStreamAsync(uri, cancellationToken);

        /// <summary>
        /// Throws here, where Xamarin.Forms on Android returns an isolated storage file for the
        /// app.
        /// </summary>
        public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();

        /// <summary>
        /// Only writes the link to standard error; on Android, Xamarin.Forms starts an activity to
        /// view it.
        /// </summary>
        public void OpenUriAction(Uri uri) => Console.Error.WriteLine($"[device] link opened: {uri}");

        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            Task.Run(async () =>
            {
                do
                {
                    await Task.Delay(interval);
                    var again = new TaskCompletionSource<bool>();
                    MainThread.Post(() => again.SetResult(callback()));
                    if (!await again.Task) return;
                }
                while (true);
            });
        }

        public void QuitApplication()
        {
        }

        /// <summary>
        /// Measures nothing: every native view gets a height of 40 and a width equal to its
        /// constraint capped at 360, whereas Android measures the native view.
        /// </summary>
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) =>
            new SizeRequest(new Size(Math.Min(widthConstraint, 360), 40));
    }

    /// <summary>
    /// Enabling and disabling do nothing, so this ticker never sends ticks. Anything driven by the
    /// Forms ticker, such as animations, does not advance, unlike on Android, where it ticks with
    /// each frame.
    /// </summary>
    internal class HeadlessTicker : Ticker
    {
        protected override void DisableTimer()
        {
        }

        protected override void EnableTimer()
        {
        }
    }

    public class HeadlessDeviceInfo : DeviceInfo
    {
        /// <summary>
        /// Fixed screen values in this stub (1080 by 1920 pixels, 360 by 640 scaled, factor 3),
        /// where Android reports those of the device.
        /// </summary>
        public override Size PixelScreenSize => new Size(1080, 1920);

        public override Size ScaledScreenSize => new Size(360, 640);

        public override double ScalingFactor => 3;
    }

    public class HeadlessSystemResources : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources() => new ResourceDictionary
        {
            { Device.Styles.BodyStyleKey, new Style(typeof(Label)) },
            { Device.Styles.TitleStyleKey, new Style(typeof(Label)) },
            { Device.Styles.SubtitleStyleKey, new Style(typeof(Label)) },
            { Device.Styles.CaptionStyleKey, new Style(typeof(Label)) },
            { Device.Styles.ListItemTextStyleKey, new Style(typeof(Label)) },
            { Device.Styles.ListItemDetailTextStyleKey, new Style(typeof(Label)) }
        };
    }

    /// <summary>
    /// The application's properties, kept in a file of the app's data folder across starts.
    /// </summary>
    public class HeadlessDeserializer : IDeserializer
    {
        private static readonly DataContractSerializer Serializer = new DataContractSerializer(typeof(Dictionary<string, object>));

        private static string FilePath => Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "PropertyStore.forms");

        public Task<IDictionary<string, object>> DeserializePropertiesAsync()
        {
            if (!File.Exists(FilePath)) return Task.FromResult<IDictionary<string, object>>(null);
            using var stream = File.OpenRead(FilePath);
            return Task.FromResult((IDictionary<string, object>)Serializer.ReadObject(stream));
        }

        public Task SerializePropertiesAsync(IDictionary<string, object> properties)
        {
            using var stream = File.Create(FilePath);
            Serializer.WriteObject(stream, new Dictionary<string, object>(properties));
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// An activity that shows a Xamarin.Forms application: loading it makes it the current one.
    /// </summary>
    public class FormsAppCompatActivity : AndroidX.AppCompat.App.AppCompatActivity
    {
        public static event Action<Application> ApplicationLoaded;

        public static int TabLayoutResource { get; set; }

        public static int ToolbarResource { get; set; }

        /// <summary>
        /// On Android, LoadApplication also sets up renderers for the main page and shows it; this
        /// stub only makes the application current and raises ApplicationLoaded.
        /// </summary>
        protected void LoadApplication(Application application)
        {
            Application.Current = application;
            ApplicationLoaded?.Invoke(application);
        }
    }

    public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
    {
        public ElementChangedEventArgs(TElement oldElement, TElement newElement)
        {
            OldElement = oldElement;
            NewElement = newElement;
        }

        public TElement OldElement { get; }

        public TElement NewElement { get; }
    }

    public class ViewRenderer<TView, TNativeView> : IDisposable
        where TView : View
        where TNativeView : global::Android.Views.View
    {
        protected ViewRenderer(Context context = null) => Context = context ?? Forms.Context;

        public Context Context { get; }

        public global::Android.Content.Res.Resources Resources => Context?.Resources;

        public TView Element { get; private set; }

        public TNativeView Control { get; private set; }

        public bool AutoPackage { get; set; } = true;

        /// <summary>
        /// Shows the element: its changes are followed until another element is set.
        /// </summary>
        public void SetElement(TView element)
        {
            var old = Element;
            if (old != null) old.PropertyChanged -= OnElementPropertyChanged;
            Element = element;
            if (element != null) element.PropertyChanged += OnElementPropertyChanged;
            OnElementChanged(new ElementChangedEventArgs<TView>(old, element));
        }

        protected void SetNativeControl(TNativeView control) => Control = control;

        protected virtual void OnElementChanged(ElementChangedEventArgs<TView> e)
        {
        }

        protected virtual void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        public void Dispose() => Dispose(true);

        protected virtual void Dispose(bool disposing)
        {
        }
    }

    public class EditorRenderer : ViewRenderer<Editor, global::Android.Widget.EditText>
    {
        public EditorRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Editor> e)
        {
            if (Control == null) SetNativeControl(new global::Android.Widget.EditText(Context));
            base.OnElementChanged(e);
        }
    }

    public static class ResourceManager
    {
        /// <summary>
        /// The drawable of that name among the app's resources.
        /// </summary>
        public static global::Android.Graphics.Drawables.Drawable GetDrawable(global::Android.Content.Res.Resources resources, string name) =>
            new global::Android.Graphics.Drawables.Drawable { Name = name };
    }

    public static class ColorExtensions
    {
        public static global::Android.Graphics.Color ToAndroid(this Color color) =>
            new global::Android.Graphics.Color(((int)(color.A * 255) << 24) | ((int)(color.R * 255) << 16) | ((int)(color.G * 255) << 8) | (int)(color.B * 255));
    }
}

namespace Xamarin.Forms.Platform.Android.AppCompat
{
    public class PickerRenderer : ViewRenderer<Picker, global::Android.Widget.EditText>
    {
        public PickerRenderer() : base(null)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Picker> e)
        {
            if (Control == null) SetNativeControl(new global::Android.Widget.EditText(Context));
            base.OnElementChanged(e);
        }
    }
}
