using Xamarin.Forms;

namespace Move.EvApp.Mobile.Renderers
{
    /// <summary>
    /// The navigation page of a tab: its bar shows TitleIcon on the Color background.
    /// </summary>
    public class CustomNavigationPage : NavigationPage
    {
        public static readonly BindableProperty TitleIconProperty =
            BindableProperty.Create(nameof(TitleIcon), typeof(string), typeof(CustomNavigationPage));

        public CustomNavigationPage(Page root) : base(root)
        {
        }

        public string TitleIcon
        {
            get => (string)GetValue(TitleIconProperty);
            set => SetValue(TitleIconProperty, value);
        }

        public Color Color
        {
            get => BarBackgroundColor;
            set => BarBackgroundColor = value;
        }
    }
}
