/*
 * A HandleableAppException that also carries Xamarin.Essentials permission results. These are a
 * single Status and a sequence of EvaluatedStatuses, both settable after construction.
 */
using System.Collections.Generic;
using Xamarin.Essentials;

namespace Move.EvApp.Mobile.Exceptions
{
    public class NoPermissionsException : HandleableAppException
    {
        public PermissionStatus Status { get; set; }
        public IEnumerable<PermissionStatus> EvaluatedStatuses { get; set; }

        public NoPermissionsException(string text) : base(text) { }
    }
}
