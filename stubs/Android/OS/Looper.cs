// Stand-in for Android.OS.Looper (Mono.Android): the main thread's message queue, a SynchronizationContext
// that queues posted work and counts started operations, pumped by the host until nothing is pending.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Android.OS
{
    public sealed class Looper : Java.Lang.Object
    {
        readonly Queue<(SendOrPostCallback callback, object state)> queue = new Queue<(SendOrPostCallback, object)>();
        readonly Thread thread = Thread.CurrentThread;
        int pending;

        Looper()
        {
            Context = new LooperSynchronizationContext(this);
        }

        public static Looper MainLooper { get; private set; }

        public SynchronizationContext Context { get; }

        public static void PrepareMainLooper()
        {
            // Android's prepareMainLooper throws when the main looper is already prepared. This
            // stub instead replaces it with a new Looper bound to the calling thread and installs
            // that Looper's context.
            MainLooper = new Looper();
            SynchronizationContext.SetSynchronizationContext(MainLooper.Context);
        }

        public bool IsCurrentThread => Thread.CurrentThread == thread;

        public void Post(Action action)
        {
            Enqueue(_ => action(), null);
        }

        void Enqueue(SendOrPostCallback callback, object state)
        {
            lock (queue)
            {
                queue.Enqueue((callback, state));
                Monitor.PulseAll(queue);
            }
        }

        void Count(int delta)
        {
            lock (queue)
            {
                pending += delta;
                Monitor.PulseAll(queue);
            }
        }

        // Runs posted work until the queue is empty and no started operation is still pending.
        public void RunUntilIdle()
        {
            while (true)
            {
                (SendOrPostCallback callback, object state) item;
                lock (queue)
                {
                    while (queue.Count == 0 && pending > 0)
                        Monitor.Wait(queue);
                    if (queue.Count == 0)
                        return;
                    item = queue.Dequeue();
                }
                item.callback(item.state);
            }
        }

        sealed class LooperSynchronizationContext : SynchronizationContext
        {
            readonly Looper looper;

            public LooperSynchronizationContext(Looper looper)
            {
                this.looper = looper;
            }

            public override void Post(SendOrPostCallback d, object state)
            {
                looper.Enqueue(d, state);
            }

            public override void Send(SendOrPostCallback d, object state)
            {
                if (looper.IsCurrentThread)
                {
                    d(state);
                    return;
                }
                using (var done = new ManualResetEventSlim())
                {
                    looper.Enqueue(s => { try { d(s); } finally { done.Set(); } }, state);
                    done.Wait();
                }
            }

            public override void OperationStarted()
            {
                looper.Count(1);
            }

            public override void OperationCompleted()
            {
                looper.Count(-1);
            }

            public override SynchronizationContext CreateCopy()
            {
                return this;
            }
        }
    }
}
