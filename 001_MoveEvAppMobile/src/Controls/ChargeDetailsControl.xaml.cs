/*
 * Code-behind for a reusable Xamarin.Forms view whose layout is declared in XAML.
 */
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Controls
{
    public partial class ChargeDetailsControl : ContentView
    {
        public ChargeDetailsControl()
        {
            // Loads the XAML-defined children; named elements are unavailable before this.
            InitializeComponent();
        }
    }
}
