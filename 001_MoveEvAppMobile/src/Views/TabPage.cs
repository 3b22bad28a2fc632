/*
 * Base for tab pages that tracks whether the tab is showing, raising a change notification only
 * when that flag flips, and clearing it whenever the page disappears.
 */
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Views
{
    public abstract class TabPage : ContentPage
    {
        private bool isTabVisible;

        protected bool IsTabVisible
        {
            get
            {
                return isTabVisible;
            }
            set
            {
                // Returning early on an equal value keeps bindings from getting a redundant
                // PropertyChanged.
                if (isTabVisible == value)
                {
                    return;
                }

                isTabVisible = value;
                OnPropertyChanged(nameof(IsTabVisible));
            }
        }

        public virtual void OnTabVisible() { }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            
            IsTabVisible = false;
        }
    }
}
