using System;

namespace Move.EvApp.Mobile.Commands
{
    /// <summary>
    /// The value a command started with or finished with.
    /// </summary>
    public class ResultEventArgs<T> : EventArgs
    {
        public ResultEventArgs(T value) => Value = value;

        public T Value { get; }
    }
}
