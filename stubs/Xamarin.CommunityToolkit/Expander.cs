// Stand-in for Xamarin.CommunityToolkit (not served here): the Expander view and XCT.Init that the
// app uses. The expander shows its header, and its content while expanded.
using Xamarin.Forms;

namespace Xamarin.CommunityToolkit.UI.Views
{
    [ContentProperty(nameof(Content))]
    public class Expander : ContentView
    {
        public static readonly BindableProperty IsExpandedProperty =
            BindableProperty.Create(nameof(IsExpanded), typeof(bool), typeof(Expander), false, propertyChanged: (b, o, n) => ((Expander)b).Layout());

        public static readonly BindableProperty HeaderProperty =
            BindableProperty.Create(nameof(Header), typeof(View), typeof(Expander), propertyChanged: (b, o, n) => ((Expander)b).Layout());

        public static readonly BindableProperty ContentTemplateProperty =
            BindableProperty.Create(nameof(ContentTemplate), typeof(DataTemplate), typeof(Expander), propertyChanged: (b, o, n) => ((Expander)b).Layout());

        private readonly StackLayout _layout = new StackLayout();
        private View _body;

        public Expander()
        {
            base.Content = _layout;
            // In this stub, the tap is caught on the whole view, content included, and it toggles
            // with no animation; the toolkit's Expander reacts only to taps on its header.
            var tap = new TapGestureRecognizer();
            tap.Tapped += (s, e) => IsExpanded = !IsExpanded;
            GestureRecognizers.Add(tap);
        }

        public bool IsExpanded
        {
            get => (bool)GetValue(IsExpandedProperty);
            set => SetValue(IsExpandedProperty, value);
        }

        public View Header
        {
            get => (View)GetValue(HeaderProperty);
            set => SetValue(HeaderProperty, value);
        }

        public DataTemplate ContentTemplate
        {
            get => (DataTemplate)GetValue(ContentTemplateProperty);
            set => SetValue(ContentTemplateProperty, value);
        }

        public new View Content
        {
            get => _body;
            set
            {
                _body = value;
                Layout();
            }
        }

        private void Layout()
        {
            _layout.Children.Clear();
            if (Header != null) _layout.Children.Add(Header);
            if (!IsExpanded) return;
            var body = _body ?? ContentTemplate?.CreateContent() as View;
            if (body != null) _layout.Children.Add(body);
        }
    }
}

namespace Xamarin.CommunityToolkit.Helpers
{
    public static class XCT
    {
        public static void Init()
        {
        }
    }
}

namespace Xamarin.CommunityToolkit.Extensions
{
    /// <summary>
    /// The toolkit's navigation and view extensions; the app imports the namespace.
    /// </summary>
    public static class NavigationExtensions
    {
    }
}
