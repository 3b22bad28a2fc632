// Stand-in for the Android device's screen and finger: starts the head's launcher activity, runs
// its lifecycle and the activities it starts, shows the current page as text and acts on it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using Android.App;
using Android.Content;
using Move.EvApp.Mobile.Renderers;
using Xamarin.Forms;
using Application = Xamarin.Forms.Application;
using Xamarin.Forms.GoogleMaps;
using Xamarin.Forms.Platform.Android;
using ZXing.Net.Mobile.Forms;

namespace AndroidDevice
{
    public class Phone
    {
        private static readonly TimeSpan Quiet = TimeSpan.FromMilliseconds(300);
        private static readonly TimeSpan Deadline = TimeSpan.FromSeconds(30);
        private readonly HashSet<Map> _shownMaps = new HashSet<Map>();
        private readonly HashSet<object> _followed = new HashSet<object>();
        private Page _visible;
        private static Application _loaded;

        public Application Application => Application.Current;

        /// <summary>
        /// Starts the app as Android does: the launcher activity of the head, or of the flavour
        /// that the setting names, then what it starts.
        /// </summary>
        public void Start(string headAssembly = "Move.EvApp.Mobile.Droid")
        {
            Network.Listen();
            _loaded = null;
            MainThread.Reset();
            MainThread.Attach();
            Dialogs.Pending.Clear();
            // A phone started again (as tests do) follows its activities once.
            Activity.ActivityStarted -= OnActivityStarted;
            Activity.ActivityStarted += OnActivityStarted;
            FormsAppCompatActivity.ApplicationLoaded -= OnApplicationLoaded;
            FormsAppCompatActivity.ApplicationLoaded += OnApplicationLoaded;
            var launcher = string.IsNullOrEmpty(Environment.GetEnvironmentVariable(FlavourActivity.Setting))
                ? Assembly.Load(headAssembly).GetTypes().Single(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true)
                : typeof(FlavourActivity);
            Run(launcher, null);
            var end = DateTime.UtcNow + Deadline;
            do
            {
                Settle();
            } while (_loaded?.MainPage == null && DateTime.UtcNow < end);
        }

        /// <summary>
        /// Runs what the app has to do, then shows the page now on top: it appears, and its maps
        /// come to rest.
        /// </summary>
        public void Settle()
        {
            for (var round = 0; round < 10; round++)
            {
                // The network's answers come back to the main thread: it is quiet when none is
                // awaited any more.
                var end = DateTime.UtcNow + Deadline;
                do
                {
                    Render(Application?.MainPage);
                }
                while (MainThread.RunUntilIdle(Quiet, Deadline) && Network.InFlight > 0 && DateTime.UtcNow < end);

                if (!ShowTop()) return;
            }
        }

        /// <summary>
        /// The page now on top appears, as Android tells it on every push and pop, and its maps come
        /// to rest; false when the page on top is the same.
        /// </summary>
        private bool ShowTop()
        {
            var top = VisiblePage();
            if (top == _visible) return false;
            _visible?.SendDisappearing();
            _visible = top;
            // The root page appears once, as Android shows it first, and passes it on to the page
            // that it shows.
            Application?.MainPage?.SendAppearing();
            top?.SendAppearing();
            foreach (var map in Descendants(top).OfType<Map>().Where(_shownMaps.Add))
            {
                map.Show();
            }

            return true;
        }

        /// <summary>
        /// Pages get a renderer as they are shown, so what they asked before (an alert) happens now,
        /// and their pushes and pops are followed.
        /// </summary>
        private void Render(Page page, HashSet<Page> rendered = null)
        {
            rendered ??= new HashSet<Page>();
            if (page == null || !rendered.Add(page)) return;
            page.IsPlatformEnabled = true;
            if (page.Parent is Application application && _followed.Add(application))
            {
                application.ModalPushed += (sender, args) => ShowTop();
                application.ModalPopped += (sender, args) => ShowTop();
            }

            if (page is NavigationPage navigation && _followed.Add(navigation))
            {
                navigation.Pushed += (sender, args) => ShowTop();
                navigation.Popped += (sender, args) => ShowTop();
                navigation.PoppedToRoot += (sender, args) => ShowTop();
            }

            var children = page.Navigation.ModalStack.Concat(page.Navigation.NavigationStack)
                .Concat((page as MultiPage<Page>)?.Children ?? Enumerable.Empty<Page>());
            foreach (var child in children.ToArray()) Render(child, rendered);
        }

        public Page VisiblePage()
        {
            var root = Application?.MainPage;
            if (root == null) return null;
            var top = root.Navigation.ModalStack.LastOrDefault() ?? root;
            while (true)
            {
                switch (top)
                {
                    case NavigationPage navigation when navigation.CurrentPage != null:
                        top = navigation.CurrentPage;
                        break;
                    case TabbedPage tabs when tabs.CurrentPage != null:
                        top = tabs.CurrentPage;
                        break;
                    default:
                        return top;
                }
            }
        }

        private static void OnActivityStarted(Intent intent) => MainThread.Post(() => Run(intent.Component, intent));

        private static void OnApplicationLoaded(Application application)
        {
            _loaded = application;
            application.SendStart();
        }

        private static void Run(Type activityType, Intent intent)
        {
            var activity = (Activity)Activator.CreateInstance(activityType);
            activity.Intent = intent ?? new Intent(Android.App.Application.Context, activityType);
            activity.PerformCreate(null);
            activity.PerformResume();
        }

        /// <summary>
        /// The screen as text: the tabs, the page's title and toolbar, what it shows, and the dialog
        /// that waits for an answer.
        /// </summary>
        public string Screen()
        {
            var text = new StringBuilder();
            if (Application?.MainPage is TabbedPage tabs && !tabs.Navigation.ModalStack.Any())
            {
                text.AppendLine("tabs: " + string.Join(" | ", tabs.Children.Select(c => c == tabs.CurrentPage ? $"*{c.Title}*" : c.Title)));
            }

            var page = VisiblePage();
            if (page != null)
            {
                text.AppendLine($"== {page.Title ?? page.GetType().Name} ==");
                var toolbar = page.ToolbarItems.Select(t => $"[{t.Text}]").ToArray();
                if (toolbar.Any()) text.AppendLine("toolbar: " + string.Join(" ", toolbar));
                Describe(page, text, 0);
            }

            foreach (var dialog in Dialogs.Pending)
            {
                text.AppendLine(DescribeDialog(dialog));
            }

            return text.ToString();
        }

        private static string DescribeDialog(object dialog) => dialog switch
        {
            Xamarin.Forms.Internals.AlertArguments a => $"ALERT {a.Title}: {a.Message} " + string.Join(" ", new[] { a.Accept, a.Cancel }.Where(b => b != null).Select(b => $"[{b}]")),
            Xamarin.Forms.Internals.ActionSheetArguments s => $"CHOOSE {s.Title}: " + string.Join(" ", s.Buttons.Select(b => $"[{b}]")) + $" [{s.Cancel}]",
            Xamarin.Forms.Internals.PromptArguments p => $"PROMPT {p.Title}: {p.Message} <{p.Placeholder}> [{p.Accept}] [{p.Cancel}]",
            _ => dialog.ToString()
        };

        private static void Describe(Element element, StringBuilder text, int depth)
        {
            if (element is VisualElement visual && !visual.IsVisible) return;
            var line = element switch
            {
                Button or ImageButton => $"[{TextOf(element)}]",
                Entry e => $"<{e.Placeholder}: {(e.IsPassword && !string.IsNullOrEmpty(e.Text) ? "***" : e.Text)}>",
                Editor e => $"<{e.Placeholder}: {e.Text}>",
                SearchBar s => $"<{s.Placeholder}: {s.Text}>",
                Picker p => $"<{p.Title}: {(p.SelectedIndex < 0 ? null : p.Items[p.SelectedIndex])}>",
                Switch s => s.IsToggled ? "(on)" : "(off)",
                Label => TextOf(element),
                ActivityIndicator a => a.IsRunning ? "(busy)" : null,
                Image or IconView => TextOf(element) is string name ? $"({name})" : null,
                WebView w => w.Source is HtmlWebViewSource h ? h.Html : (w.Source as UrlWebViewSource)?.Url,
                Map m => $"map at {m.CameraPosition.Target.Latitude:F4},{m.CameraPosition.Target.Longitude:F4}: " +
                         string.Join(", ", m.Pins.Where(p => p.IsVisible).Select(p => p.Tag is Move.EvApp.Shared.DTOs.Map.ClusterDto c ? $"({c.Count} hubs)" : p.Label)),
                _ => null
            };
            if (!string.IsNullOrWhiteSpace(line))
            {
                var tappable = element is View v && v.GestureRecognizers.OfType<TapGestureRecognizer>().Any() ? "^" : "";
                text.AppendLine(new string(' ', depth * 2) + line + tappable);
            }

            if (element is ListView list)
            {
                var index = 0;
                foreach (var item in Items(list.ItemsSource))
                {
                    text.Append(new string(' ', depth * 2) + $"#{index++} ");
                    var cell = Cell(list, item);
                    var before = text.Length;
                    if (cell is ViewCell viewCell) Describe(viewCell.View, text, 0);
                    else if (cell is TextCell textCell) text.AppendLine(textCell.Text);
                    if (text.Length == before) text.AppendLine(item.ToString());
                }

                return;
            }

            foreach (var child in Children(element))
            {
                Describe(child, text, depth + 1);
            }
        }

        private static Cell Cell(ListView list, object item)
        {
            var template = list.ItemTemplate is DataTemplateSelector selector ? selector.SelectTemplate(item, list) : list.ItemTemplate;
            var cell = template?.CreateContent() as Cell ?? new TextCell { Text = item?.ToString() };
            cell.BindingContext = item;
            cell.Parent = list;
            return cell;
        }

        private static IEnumerable<Element> Children(Element element) => element switch
        {
            ContentPage p => new[] { p.Content },
            ScrollView s => new[] { s.Content },
            ContentView c => new[] { c.Content },
            Layout<View> l => l.Children,
            TableView t => t.Root.SelectMany(section => section).OfType<ViewCell>().Select(c => c.View),
            CollectionView c => Items(c.ItemsSource).Select(item =>
            {
                var view = c.ItemTemplate?.CreateContent() as View ?? new Label { Text = item?.ToString() };
                view.BindingContext = item;
                return (Element)view;
            }).ToArray(),
            _ => Enumerable.Empty<Element>()
        } ?? Enumerable.Empty<Element>();

        public static IEnumerable<Element> Descendants(Element element)
        {
            if (element == null) yield break;
            yield return element;
            foreach (var child in Children(element).Where(c => c != null))
            {
                foreach (var descendant in Descendants(child)) yield return descendant;
            }
        }

        public IEnumerable<View> VisibleViews() => Descendants(VisiblePage()).OfType<View>().Where(IsShown);

        private static bool IsShown(Element element)
        {
            for (var e = element; e != null; e = e.Parent)
            {
                if (e is VisualElement visual && !visual.IsVisible) return false;
            }

            return true;
        }

        private static string TextOf(Element element) => element switch
        {
            Button b => b.Text,
            ImageButton b => NameOf(b.Source),
            Label l => l.FormattedText?.ToString() is string f && f.Length > 0 ? f : l.Text,
            Image i => NameOf(i.Source),
            IconView i => i.Source == null ? null : System.IO.Path.GetFileNameWithoutExtension(i.Source),
            _ => null
        };

        /// <summary>
        /// A picture of the app is named by its file; one from the network is a photo.
        /// </summary>
        private static string NameOf(ImageSource source) => source switch
        {
            FileImageSource f when f.File != null => System.IO.Path.GetFileNameWithoutExtension(f.File),
            StreamImageSource => "photo",
            _ => null
        };

        private static IEnumerable<object> Items(System.Collections.IEnumerable source) => (source ?? Array.Empty<object>()).Cast<object>();

        /// <summary>
        /// Taps what shows the text: a button, a toolbar item, or a view with a tap gesture (itself
        /// or the nearest container that has one).
        /// </summary>
        public void Tap(string text)
        {
            var page = VisiblePage();
            var item = page.ToolbarItems.FirstOrDefault(t => Matches(t.Text, text));
            if (item != null)
            {
                ((IMenuItemController)item).Activate();
                return;
            }

            // What shows exactly the text comes before what holds it, a button before a view.
            var views = VisibleViews().Concat(RowViews()).Where(v => Matches(TextOf(v), text))
                .OrderBy(v => string.Equals(TextOf(v), text, StringComparison.OrdinalIgnoreCase) ? 0 : 1)
                .ThenBy(v => v is IButtonController ? 0 : 1)
                .ToList();
            if (!views.Any()) throw new InvalidOperationException($"Nothing shows \"{text}\".");
            var view = views.FirstOrDefault(v => v is IButtonController || Tappable(v) != null)
                ?? throw new InvalidOperationException($"\"{text}\" cannot be tapped.");
            if (view is IButtonController button)
            {
                button.SendClicked();
                return;
            }

            var tapped = Tappable(view);
            tapped.GestureRecognizers.OfType<TapGestureRecognizer>().First().SendTapped(tapped);
        }

        /// <summary>
        /// The view itself or the nearest container that takes a tap.
        /// </summary>
        private static View Tappable(View view)
        {
            for (Element e = view; e is View v; e = e.Parent)
            {
                if (v.GestureRecognizers.OfType<TapGestureRecognizer>().Any()) return v;
            }

            return null;
        }

        /// <summary>
        /// What the rows of the lists on screen show.
        /// </summary>
        private IEnumerable<View> RowViews() => VisibleViews().OfType<ListView>()
            .SelectMany(list => Items(list.ItemsSource).Select(item => Cell(list, item)))
            .OfType<ViewCell>()
            .SelectMany(cell => Descendants(cell.View).OfType<View>())
            .Where(IsShown);

        /// <summary>
        /// Taps the row of the list that shows the text, else chooses a picker's item.
        /// </summary>
        public void Pick(string text)
        {
            foreach (var list in VisibleViews().OfType<ListView>())
            {
                var items = Items(list.ItemsSource).ToArray();
                for (var i = 0; i < items.Length; i++)
                {
                    var cell = Cell(list, items[i]);
                    var texts = cell is ViewCell vc ? Descendants(vc.View).Select(TextOf) : new[] { (cell as TextCell)?.Text, items[i]?.ToString() };
                    if (texts.Any(t => Matches(t, text)))
                    {
                        list.NotifyRowTapped(i, cell);
                        return;
                    }
                }
            }

            // A picker on screen chooses the item that shows the text.
            foreach (var picker in VisibleViews().OfType<Picker>())
            {
                var index = picker.Items.ToList().FindIndex(item => Matches(item, text));
                if (index < 0) continue;
                picker.SelectedIndex = index;
                return;
            }

            throw new InvalidOperationException($"No row or picker item shows \"{text}\".");
        }

        /// <summary>
        /// Types into the field whose placeholder holds the name; a search bar then searches.
        /// </summary>
        public void Type(string field, string value)
        {
            var input = VisibleViews().OfType<InputView>()
                .FirstOrDefault(v => Matches((v as Entry)?.Placeholder ?? (v as Editor)?.Placeholder ?? (v as SearchBar)?.Placeholder, field))
                ?? throw new InvalidOperationException($"No field \"{field}\".");
            input.Text = value;
            (input as SearchBar)?.OnSearchButtonPressed();
        }

        /// <summary>
        /// Flips the switch that follows the text.
        /// </summary>
        public void Toggle(string text)
        {
            var views = VisibleViews().Concat(RowViews()).ToList();
            var label = views.FindIndex(v => Matches(TextOf(v), text));
            if (label < 0) throw new InvalidOperationException($"Nothing shows \"{text}\".");
            var toggle = views.Skip(label + 1).OfType<Switch>().FirstOrDefault()
                ?? throw new InvalidOperationException($"No switch after \"{text}\".");
            toggle.IsToggled = !toggle.IsToggled;
        }

        public void SwitchTab(string tab)
        {
            var tabs = (TabbedPage)Application.MainPage;
            tabs.CurrentPage = int.TryParse(tab, out var index)
                ? tabs.Children[index - 1]
                : tabs.Children.First(c => Matches(c.Title, tab));
        }

        public void Back()
        {
            var root = Application.MainPage;
            if (root.Navigation.ModalStack.LastOrDefault() is Page modal)
            {
                if (modal is NavigationPage { StackDepth: > 1 } modalNavigation) modalNavigation.PopAsync();
                else root.Navigation.PopModalAsync();
                return;
            }

            var navigation = (root as TabbedPage)?.CurrentPage as NavigationPage ?? root as NavigationPage;
            if (navigation?.StackDepth > 1) navigation.PopAsync();
        }

        public void Answer(string answer) => Dialogs.Answer(answer);

        /// <summary>
        /// The camera reads the code: the scanner on screen gets it.
        /// </summary>
        public void Scan(string code)
        {
            var scanner = VisibleViews().OfType<ZXingScannerView>().FirstOrDefault(s => s.IsScanning)
                ?? throw new InvalidOperationException("No scanner is scanning.");
            scanner.Scan(code);
        }

        /// <summary>
        /// Taps the map's pin that shows the text, or the map beside the pins.
        /// </summary>
        public void TapPin(string label)
        {
            var map = VisibleViews().OfType<Map>().First();
            var pin = map.Pins.FirstOrDefault(p => p.IsVisible && Matches(p.Label, label));
            if (pin == null) map.ClickMap(map.CameraPosition.Target);
            else map.ClickPin(pin);
        }

        private static bool Matches(string shown, string wanted) =>
            shown != null && shown.IndexOf(wanted, StringComparison.OrdinalIgnoreCase) >= 0;
    }

    /// <summary>
    /// Counts the requests that the app has sent and whose answer has not come yet.
    /// </summary>
    internal sealed class Network : IObserver<System.Diagnostics.DiagnosticListener>, IObserver<KeyValuePair<string, object>>
    {
        private static readonly Network Instance = new Network();
        private static int _inFlight;
        private static IDisposable _subscription;

        public static int InFlight => System.Threading.Volatile.Read(ref _inFlight);

        public static void Listen() => _subscription ??= System.Diagnostics.DiagnosticListener.AllListeners.Subscribe(Instance);

        public void OnNext(System.Diagnostics.DiagnosticListener listener)
        {
            if (listener.Name == "HttpHandlerDiagnosticListener") listener.Subscribe(this);
        }

        public void OnNext(KeyValuePair<string, object> value)
        {
            if (value.Key == "System.Net.Http.HttpRequestOut.Start") System.Threading.Interlocked.Increment(ref _inFlight);
            else if (value.Key == "System.Net.Http.HttpRequestOut.Stop") System.Threading.Interlocked.Decrement(ref _inFlight);
        }

        public void OnCompleted()
        {
        }

        public void OnError(Exception error)
        {
        }
    }
}
