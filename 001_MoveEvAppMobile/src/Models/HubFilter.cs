/*
 * Holds the map's filter as a list of switchable items for each category. It turns that state into
 * a SerializedHubFilter, which keeps only the keys that are on, and restores it from one. Each
 * item raises its own change events; the filter itself raises PropertyChanged only for
 * IsAvailableOnlyActive.
 */
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Move.EvApp.Shared.DTOs.Enums;
using Move.EvApp.Shared.Extensions;

namespace Move.EvApp.Mobile.Models
{
    /// <summary>
    /// The map's filter: the speeds, payment types and plugs shown, and whether only available hubs
    /// are. Every value is on in a new filter.
    /// </summary>
    public class HubFilter : INotifyPropertyChanged
    {
        private bool _isAvailableOnlyActive;

        public event PropertyChangedEventHandler PropertyChanged;

        public HubFilterItem<DisplaySpeed>[] DisplaySpeedFilter { get; } = Items<DisplaySpeed>();

        public HubFilterItem<PaymentType>[] PaymentTypeFilter { get; } = Items<PaymentType>();

        /// <summary>
        /// Plug types come from the StationFilteringDtoExtensions.PlugTypes list rather than from
        /// every PlugType value, so only those types can be filtered.
        /// </summary>
        public HubFilterItem<PlugType>[] PlugTypesFilter { get; } = StationFilteringDtoExtensions.PlugTypes
            .Select(p => new HubFilterItem<PlugType>(p, true)).ToArray();

        public bool IsAvailableOnlyActive
        {
            get => _isAvailableOnlyActive;
            set
            {
                if (_isAvailableOnlyActive == value) return;
                _isAvailableOnlyActive = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The arrays are fresh copies of the active keys. A category with every item off saves as
        /// an empty array, which Deserialize reads as all off, unlike null.
        /// </summary>
        public SerializedHubFilter Serialize() => new SerializedHubFilter
        {
            DisplaySpeeds = Active(DisplaySpeedFilter),
            PaymentTypes = Active(PaymentTypeFilter),
            PlugTypes = Active(PlugTypesFilter),
            IsAvailableOnlyActive = IsAvailableOnlyActive
        };

        /// <summary>
        /// While the lists are restored, each item that changes raises its own PropertyChanged, one
        /// by one, before IsAvailableOnlyActive is set.
        /// </summary>
        public void Deserialize(SerializedHubFilter filter)
        {
            Restore(DisplaySpeedFilter, filter.DisplaySpeeds);
            Restore(PaymentTypeFilter, filter.PaymentTypes);
            Restore(PlugTypesFilter, filter.PlugTypes);
            IsAvailableOnlyActive = filter.IsAvailableOnlyActive;
        }

        /// <summary>
        /// Makes one item for each value of T, all switched on.
        /// </summary>
        private static HubFilterItem<T>[] Items<T>() => EnumExtensions.GetValues<T>().Select(v => new HubFilterItem<T>(v, true)).ToArray();

        private static T[] Active<T>(HubFilterItem<T>[] items) => items.Where(i => i.IsActive).Select(i => i.Key).ToArray();

        /// <summary>
        /// A value that the saved filter does not name is off; without a saved list all stay on.
        /// </summary>
        private static void Restore<T>(HubFilterItem<T>[] items, T[] active)
        {
            if (active == null) return;
            foreach (var item in items) item.IsActive = active.Contains(item.Key);
        }

        private void OnPropertyChanged([CallerMemberName] string propertyName = null) =>
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
