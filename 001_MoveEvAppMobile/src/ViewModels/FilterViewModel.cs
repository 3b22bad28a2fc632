/*
 * Edits the hub filter used by the map. The constructor resolves the MapViewModel and takes its
 * current Filter, and ApplyFilter hands Filter back through the map's SaveFilterCommand. Filter
 * changes raise PropertyChanged for bindings.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Move.EvApp.Mobile.Extensions;
using Move.EvApp.Mobile.Models;
using Move.EvApp.Mobile.Services;

namespace Move.EvApp.Mobile.ViewModels
{
    public class FilterViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        private readonly MapViewModel _mapViewModel;
        HubFilter filter;


        public HubFilter Filter
        {
            get => filter;
            set
            {
                // An equal value raises no PropertyChanged, so setting the same filter again does
                // not refresh bindings.
                if (Equals(filter, value))
                {
                    return;
                }
                filter = value;
                OnPropertyChanged();
            }
        }

        public FilterViewModel()
        {
            _mapViewModel = DI.Get<MapViewModel>();
            Filter = _mapViewModel.Filter;
        }

        public void ApplyFilter()
        {
            _mapViewModel.SaveFilterCommand.TryExecute(Filter);
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
