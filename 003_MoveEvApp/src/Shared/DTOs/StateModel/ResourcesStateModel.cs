/*
 * Wraps a resource collection with a status. Message is null only when State holds at least one
 * element, so both a null collection and an empty one give the localized no-result text.
 */
using Move.EvApp.Shared.Localization;
using System.Collections.Generic;
using System.Linq;

namespace Move.EvApp.Shared.DTOs.StateModel
{
    public class ResourcesStateModel<TElement> : IResourceStateModel<IReadOnlyCollection<TElement>>
    {
        public ResourceStateModelStatus Status { get; set; }
#nullable enable
        public IReadOnlyCollection<TElement>? State { get; set; }
#nullable disable
        public string Message => State is not null && State.Any() ? null : Errors.RestAPI_Search_NoneFound;
    }
}
