/*
 * One value in a filter category that the driver switches on or off, with change events for
 * IsActive.
 */
using System.ComponentModel;

namespace Move.EvApp.Mobile.Models
{
    /// <summary>
    /// One value of a filter that the driver switches on or off.
    /// </summary>
    public class HubFilterItem<T> : INotifyPropertyChanged
    {
        private bool _isActive;

        public HubFilterItem(T key, bool isActive)
        {
            Key = key;
            // The field is set directly, so construction raises no change event.
            _isActive = isActive;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public T Key { get; }

        /// <summary>
        /// IsEnabled starts true and raises no change event, so a view bound to it sees only the
        /// value read when the binding was made.
        /// </summary>
        public bool IsEnabled { get; set; } = true;

        public bool IsActive
        {
            get => _isActive;
            set
            {
                // Setting the same value again raises nothing.
                if (_isActive == value) return;
                _isActive = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsActive)));
            }
        }
    }
}
