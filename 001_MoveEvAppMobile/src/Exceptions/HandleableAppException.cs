/*
 * Shared base type for EmptyListException, NoDataException and NoPermissionsException; it holds
 * only a message.
 */
using System;

namespace Move.EvApp.Mobile.Exceptions
{
    public class HandleableAppException : Exception
    {
        public HandleableAppException(string text) : base(text) { }
    }
}
