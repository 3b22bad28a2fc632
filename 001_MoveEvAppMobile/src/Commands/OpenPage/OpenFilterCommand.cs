/*
 * Opens a detail page for one category of the hub filter, picked by the HubFilterType passed as
 * parameter. CanExecuteAction requires a Filter and rejects AvailableOnly. CreatePage wraps the
 * matching sub-filter of Filter in a FilterDetailViewModel and hands it to a FilterDetailPage.
 */
using System;
using Move.EvApp.Mobile.Models;
using Move.EvApp.Mobile.ViewModels;
using Move.EvApp.Mobile.Views;
using Move.EvApp.Shared.DTOs.Enums;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Commands.OpenPage
{
    public class OpenFilterCommand : AbstractOpenPageCommand
    {
        private HubFilter _filter;

        public HubFilter Filter
        {
            get => _filter;
            set
            {
                _filter = value;
                // Filter feeds CanExecuteAction, so every assignment, including null, re-evaluates
                // whether the command can run.
                OnCanExecuteChanged();
            }
        }

        protected override bool CanExecuteAction(object parameter)
            => Filter != null && parameter is HubFilterType type && type != HubFilterType.AvailableOnly;

        protected override Page CreatePage(object parameter)
        {
            // Selection is multiple unless the case below turns it off, as the PaymentType case
            // does.
            var isMultiple = true;

            ContentPage vm;
            switch ((HubFilterType) parameter)
            {
                case HubFilterType.PlugType:
                    vm = new FilterDetailViewModel<PlugType>(Filter.PlugTypesFilter);
                    break;
                case HubFilterType.DisplaySpeed:
                    vm = new FilterDetailViewModel<DisplaySpeed>(Filter.DisplaySpeedFilter);
                    break;
                case HubFilterType.PaymentType:
                    vm = new FilterDetailViewModel<PaymentType>(Filter.PaymentTypeFilter);
                    isMultiple = false;
                    break;
                // A HubFilterType with no case here throws, so a new filter type needs a case here
                // or an exclusion in CanExecuteAction.
                default: throw new ArgumentOutOfRangeException(nameof(parameter), parameter, null);
            }

            return new FilterDetailPage(vm, isMultiple);
        }
    }
}
