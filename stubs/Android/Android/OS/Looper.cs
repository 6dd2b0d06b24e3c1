// Stand-in for the Android platform (Mono.Android): the main looper is the thread that prepared it (the
// device's UI thread); it runs posted work in order, and is that thread's SynchronizationContext, so
// `await` continuations come back to it. It knows when it is idle: nothing queued, nothing running and no
// `async void` handler still awaiting.
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace Android.OS
{
    public sealed partial class Looper : Java.Lang.Object
    {
        System.Threading.Thread thread;
        readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        int running;
        int operations;

        public static Looper MainLooper { get; private set; }

        public static void PrepareMainLooper()
        {
            MainLooper = new Looper { thread = System.Threading.Thread.CurrentThread };
            SynchronizationContext.SetSynchronizationContext(new LooperSynchronizationContext(MainLooper));
        }

        public bool IsCurrentThread => thread == System.Threading.Thread.CurrentThread;
        public Java.Lang.Thread Thread => Java.Lang.Thread.Of(thread);

        /// <summary>Queues the work; with no main looper prepared (no device), it runs at once.</summary>
        internal static void Post(Action action)
        {
            Looper looper = MainLooper;
            if (looper == null)
                action();
            else
                looper.queue.Add(action);
        }

        /// <summary>
        /// Runs queued work until Quit; the calling thread must be the one that prepared the looper. Then the
        /// UI thread has ended: work posted later runs at once, as with no device.
        /// </summary>
        public static void Loop()
        {
            Looper looper = MainLooper;
            foreach (Action action in looper.queue.GetConsumingEnumerable())
            {
                looper.running = 1;
                try
                {
                    action();
                }
                catch (Exception e) when (Android.Runtime.AndroidEnvironment.Raise(e))
                {
                }
                finally
                {
                    Volatile.Write(ref looper.running, 0);
                }
            }
            if (MainLooper == looper)
                MainLooper = null;
            SynchronizationContext.SetSynchronizationContext(null);
        }

        public void Quit() => queue.CompleteAdding();

        /// <summary>No work is queued or running, and every `async void` method started on the thread has ended.</summary>
        public bool IsIdle => queue.Count == 0 && Volatile.Read(ref running) == 0 && Volatile.Read(ref operations) == 0;

        sealed class LooperSynchronizationContext : SynchronizationContext
        {
            readonly Looper looper;
            internal LooperSynchronizationContext(Looper looper) { this.looper = looper; }

            public override void Post(SendOrPostCallback d, object state) => looper.queue.Add(() => d(state));

            public override void Send(SendOrPostCallback d, object state)
            {
                if (looper.IsCurrentThread)
                    d(state);
                else
                    using (var done = new ManualResetEventSlim())
                    {
                        looper.queue.Add(() => { try { d(state); } finally { done.Set(); } });
                        done.Wait();
                    }
            }

            public override SynchronizationContext CreateCopy() => this;

            public override void OperationStarted() => Interlocked.Increment(ref looper.operations);
            public override void OperationCompleted() => Interlocked.Decrement(ref looper.operations);
        }
    }
}
