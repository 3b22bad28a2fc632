using System;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using Move.EvApp.Mobile.Services;

namespace Move.EvApp.Mobile.Extensions
{
    public static class SubjectExtensions
    {
        public static void Debounce<T>(this Subject<T> subject, T value)
        {
            // On iOS subscribers run synchronously on the caller's thread. Elsewhere each value
            // goes to the thread pool, so rapid calls may arrive out of order, but one at a time.
            if (DI.RuntimePlatform == "iOS")
            {
                subject.OnNext(value);
                return;
            }

            Task.Run(() => { lock (subject) subject.OnNext(value); });
        }
        
        public static void Debounce(this Subject<Guid> subject)
        {
            // A fresh Guid makes every call emit a distinct value.
            subject.Debounce(Guid.NewGuid());
        }
    }
}
