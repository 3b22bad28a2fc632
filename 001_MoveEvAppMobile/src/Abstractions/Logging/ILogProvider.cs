using System;

namespace Move.EvApp.Mobile.Abstractions.Logging
{
    /// <summary>
    /// Writes the app's log, each entry with the type that wrote it.
    /// </summary>
    public interface ILogProvider
    {
        void Warn(Type containingType, string message, params object[] messageProperties);

        void Error(Type containingType, Exception e, string message = "", params object[] messageProperties);

        void Info(Type containingType, string message = "", params object[] messageProperties);
    }
}
