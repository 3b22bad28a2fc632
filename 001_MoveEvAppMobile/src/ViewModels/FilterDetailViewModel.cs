/*
 * A Xamarin.Forms page that holds the filter items given to it for binding and applies LoadNotch
 * when it is constructed.
 */
using System.Collections.Generic;
using JetBrains.Annotations;
using Move.EvApp.Mobile.Extensions;
using Move.EvApp.Mobile.Models;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.ViewModels
{
    public class FilterDetailViewModel<TEnum> : ContentPage
    {
        public IReadOnlyCollection<HubFilterItem<TEnum>> Filter { get; }

        public FilterDetailViewModel([NotNull] IReadOnlyCollection<HubFilterItem<TEnum>> filter)
        {
            Filter = filter;

            this.LoadNotch();
        }
    }
}
