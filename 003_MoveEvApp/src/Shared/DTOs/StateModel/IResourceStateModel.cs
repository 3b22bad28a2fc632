/*
 * Pairs a result value with a status and a message; Success is 0 and each failure kind is
 * negative, so any status below zero marks a failure.
 */
using Move.EvApp.Shared.Localization;

namespace Move.EvApp.Shared.DTOs.StateModel
{
    public enum ResourceStateModelStatus
    {
        Success = 0,

        NoResource = -1,

        InputError = -2,

        NoServer = -3,

        UnknownError = -4
    }

    public interface IResourceStateModel<T>
    {
        ResourceStateModelStatus Status { get; }

        T State { get; }

        string Message { get; }
    }
}
