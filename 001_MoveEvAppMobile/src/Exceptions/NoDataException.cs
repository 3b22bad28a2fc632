/*
 * A HandleableAppException subtype whose parameterless constructor gives it an empty message.
 */
namespace Move.EvApp.Mobile.Exceptions
{
    public class NoDataException : HandleableAppException
    {
        public NoDataException(string text) : base(text) { }

        public NoDataException() : base(string.Empty) { }
    }
}
