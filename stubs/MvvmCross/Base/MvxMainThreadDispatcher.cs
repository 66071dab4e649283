// Stand-in for MvvmCross (not served here): the main-thread dispatcher contract and a default that runs the work
// inline on the calling thread (there is no UI thread here; a platform may register its own dispatcher).
using System;
using System.Threading.Tasks;

namespace MvvmCross.Base
{
    public interface IMvxMainThreadAsyncDispatcher
    {
        Task ExecuteOnMainThreadAsync(Action action, bool maskExceptions = true);
        Task ExecuteOnMainThreadAsync(Func<Task> action, bool maskExceptions = true);
    }

    public class MvxInlineMainThreadDispatcher : IMvxMainThreadAsyncDispatcher
    {
        public Task ExecuteOnMainThreadAsync(Action action, bool maskExceptions = true)
            => ExecuteOnMainThreadAsync(() => { action(); return Task.CompletedTask; }, maskExceptions);

        public async Task ExecuteOnMainThreadAsync(Func<Task> action, bool maskExceptions = true)
        {
            try
            {
                await action().ConfigureAwait(false);
            }
            catch (Exception ex) when (maskExceptions)
            {
                // Masked exceptions are reported on standard error and not rethrown.
                Console.Error.WriteLine($"[MainThread] exception masked: {ex}");
            }
        }
    }
}
