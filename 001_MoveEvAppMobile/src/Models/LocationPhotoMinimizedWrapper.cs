using Move.EvApp.Generated.Portal.V2;

namespace Move.EvApp.Mobile.Models
{
    /// <summary>
    /// A cell of the hub's photo list: a photo, or none for the cell that adds one.
    /// </summary>
    public class LocationPhotoMinimizedWrapper
    {
        public LocationPhotoMinimizedWrapper(LocationPhotoMinimizedDTO locationPhotoMinimized) => LocationPhotoMinimized = locationPhotoMinimized;

        public LocationPhotoMinimizedDTO LocationPhotoMinimized { get; }
    }
}
