/*
 * A Xamarin.Forms page that exposes a read-only collection of elements with change notification.
 * The constructor assigns the collection through the property, then calls the LoadNotch extension
 * on itself.
 */
using System.Collections.Generic;
using Move.EvApp.Mobile.Extensions;
using Move.EvApp.Mobile.Services;
using Move.EvApp.Mobile.Services.Interfaces;
using Plugin.Settings.Abstractions;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.ViewModels
{
    public class ListViewModel<TElement> : ContentPage
    {

        private IReadOnlyCollection<TElement> _elements;

        public IReadOnlyCollection<TElement> Elements
        {
            get => _elements;
            set
            {
                // Assigning the same collection again raises no notification.
                if (Equals(Elements, value)) return;
                _elements = value;
                OnPropertyChanged();
            }
        }
        
        public ListViewModel(IReadOnlyCollection<TElement> elements)
        {
            Elements = elements;

            this.LoadNotch();
        }
    }
}
