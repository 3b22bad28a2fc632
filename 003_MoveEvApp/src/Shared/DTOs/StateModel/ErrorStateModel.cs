/*
 * A state model for errors that carries a status and a message. Its State is always null.
 */
using Move.EvApp.Shared.Localization;

namespace Move.EvApp.Shared.DTOs.StateModel
{
    public class ErrorStateModel : IResourceStateModel<object>
    {
        public ResourceStateModelStatus Status { get; set; }

        public object State => default;

        public string Message { get; set; }
    }
}
