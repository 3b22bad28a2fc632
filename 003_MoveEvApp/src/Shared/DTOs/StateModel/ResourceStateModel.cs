/*
 * Wraps one resource with a status. Message is null when State is set, and otherwise it is the
 * localized no-result search text.
 */
using Move.EvApp.Shared.Localization;

namespace Move.EvApp.Shared.DTOs.StateModel
{
    public class ResourceStateModel<TElement> : IResourceStateModel<TElement>
    {
        public ResourceStateModelStatus Status { get; set; }
#nullable enable
        public TElement? State { get; set; }
#nullable disable
        public string Message => State is not null ? null : Errors.RestAPI_Search_NoneFound;
    }
}
