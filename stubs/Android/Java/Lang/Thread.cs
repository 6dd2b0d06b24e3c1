// Stand-in for the Android platform (Mono.Android): java.lang.Thread over a .NET thread. Each .NET thread has
// one Thread object (CurrentThread answers the same one each time); Start runs Run on a new background thread.
using System.Runtime.CompilerServices;

namespace Java.Lang
{
    public partial class Thread : Object, IRunnable
    {
        static readonly ConditionalWeakTable<System.Threading.Thread, Thread> threads = new ConditionalWeakTable<System.Threading.Thread, Thread>();

        readonly IRunnable runnable;
        System.Threading.Thread thread;

        public Thread() { }
        public Thread(IRunnable runnable) { this.runnable = runnable; }

        public bool IsAlive => thread != null && thread.IsAlive;

        public virtual void Run() => runnable?.Run();

        public virtual void Start()
        {
            if (thread != null)
                throw new IllegalThreadStateException();
            thread = new System.Threading.Thread(Run) { IsBackground = true };
            threads.AddOrUpdate(thread, this);
            thread.Start();
        }

        public static Thread CurrentThread() => Of(System.Threading.Thread.CurrentThread);

        /// <summary>The Thread object of a .NET thread.</summary>
        internal static Thread Of(System.Threading.Thread thread) => threads.GetValue(thread, t => new Thread { thread = t });

        /// <summary>Wakes the thread from a sleep (or its next one) with an InterruptedException.</summary>
        public void Interrupt() => thread?.Interrupt();

        public static void Sleep(long millis)
        {
            try
            {
                System.Threading.Thread.Sleep((int)millis);
            }
            catch (System.Threading.ThreadInterruptedException)
            {
                throw new InterruptedException();
            }
        }
    }

    public partial class IllegalThreadStateException : RuntimeException
    {
    }
}
