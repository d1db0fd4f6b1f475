// Stands in for UniTask (package UniTask, namespace Cysharp.Threading.Tasks): only CompletedTask and the switches
// between the thread pool and the UI thread that the form awaits.
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;

namespace Cysharp.Threading.Tasks
{
    public struct UniTask
    {
        internal static SynchronizationContext MainContext;
        internal static int MainThreadId;

        public static UniTask CompletedTask => default;

        public static SwitchToThreadPoolAwaitable SwitchToThreadPool()
        {
            if (SynchronizationContext.Current is WindowsFormsSynchronizationContext context)
            {
                MainContext = context;
                MainThreadId = Thread.CurrentThread.ManagedThreadId;
            }
            return default;
        }

        public static SwitchToMainThreadAwaitable SwitchToMainThread() => default;

        public Awaiter GetAwaiter() => default;

        public struct Awaiter : INotifyCompletion
        {
            public bool IsCompleted => true;
            public void GetResult() { }
            public void OnCompleted(Action continuation) => continuation();
        }
    }

    public struct SwitchToThreadPoolAwaitable : INotifyCompletion
    {
        public SwitchToThreadPoolAwaitable GetAwaiter() => this;
        public bool IsCompleted => false;
        public void GetResult() { }
        public void OnCompleted(Action continuation) => ThreadPool.QueueUserWorkItem(_ => continuation());
    }

    public struct SwitchToMainThreadAwaitable : INotifyCompletion
    {
        public SwitchToMainThreadAwaitable GetAwaiter() => this;
        /// <summary>
        /// With no UI context recorded by an earlier SwitchToThreadPool, this continues on the
        /// current thread; UniTask's own switch resumes on the main thread through Unity's player
        /// loop.
        /// </summary>
        public bool IsCompleted => UniTask.MainContext == null || Thread.CurrentThread.ManagedThreadId == UniTask.MainThreadId;
        public void GetResult() { }
        public void OnCompleted(Action continuation) => UniTask.MainContext.Post(_ => continuation(), null);
    }
}
