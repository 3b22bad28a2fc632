/*
 * A HandleableAppException subtype that carries only a message text.
 */
namespace Move.EvApp.Mobile.Exceptions
{
    public class EmptyListException : HandleableAppException
    {
        public EmptyListException(string text) : base(text) { }
    }
}
