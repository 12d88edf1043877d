// Stands in for the Android SDK's Android.OS.Looper and Handler (a plain device): the main looper is one dedicated UI thread running a queue of actions.
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Runtime.ExceptionServices;
using System.Threading;

namespace Android.OS
{
    public sealed class Looper : Java.Lang.Object
    {
        [ThreadStatic]
        private static Looper _mine;

        public static Looper MainLooper { get; } = new Looper();

        public static Looper MyLooper() => UiThread.IsCurrent ? MainLooper : _mine;

        public static void Prepare()
        {
            if (MyLooper() != null)
                throw new InvalidOperationException("Only one Looper may be created per thread");
            _mine = new Looper();
        }
    }

    public class Handler : Java.Lang.Object
    {
        public Handler(Looper looper)
        {
            if (looper != Looper.MainLooper)
                throw new NotSupportedException("Only the main looper runs on this device");
        }

        public bool Post(Action action)
        {
            UiThread.Post(action);
            return true;
        }
    }

    // The UI thread: actions run one at a time in the order posted; awaits made on it come back to it.
    internal static class UiThread
    {
        private static readonly BlockingCollection<Action> Queue = new BlockingCollection<Action>();
        private static readonly object StartLock = new object();
        private static Thread _thread;
        private static int _queued;
        // The app process's context: a new process (Device.Install) gets a new one, and the async voids left in the old one count no more.
        private static UiContext _context = new UiContext();

        internal static bool IsCurrent => Thread.CurrentThread == _thread;

        internal static void Post(Action action)
        {
            lock (StartLock)
            {
                if (_thread == null)
                {
                    _thread = new Thread(Loop) { IsBackground = true, Name = "Android UI thread" };
                    _thread.Start();
                }
            }
            Interlocked.Increment(ref _queued);
            Queue.Add(action);
        }

        internal static void RunOrPost(Action action)
        {
            if (IsCurrent)
                action();
            else
                Post(action);
        }

        // Runs the action on the UI thread and waits for it; its exception is thrown to the caller.
        internal static void Run(Action action)
        {
            if (IsCurrent)
            {
                action();
                return;
            }
            ExceptionDispatchInfo error = null;
            using (var done = new ManualResetEventSlim())
            {
                Post(() =>
                {
                    try { action(); }
                    catch (Exception e) { error = ExceptionDispatchInfo.Capture(e); }
                    finally { done.Set(); }
                });
                if (!done.Wait(TimeSpan.FromMinutes(1)))
                    throw new TimeoutException("The UI thread is blocked");
            }
            error?.Throw();
        }

        // Idle: nothing queued and no async void method (lifecycle, handler) still running, unless it waits for the user's answer.
        internal static bool WaitIdle(int timeoutMs, Func<bool> waitingForUser)
        {
            if (IsCurrent)
                throw new InvalidOperationException("WaitIdle called on the UI thread");
            var clock = Stopwatch.StartNew();
            int stable = 0;
            while (clock.ElapsedMilliseconds < timeoutMs)
            {
                bool idle = Volatile.Read(ref _queued) == 0 && (Volatile.Read(ref _context.AsyncVoids) == 0 || waitingForUser());
                stable = idle ? stable + 1 : 0;
                if (stable >= 5)
                    return true;
                Thread.Sleep(10);
            }
            return false;
        }

        private static void Loop()
        {
            SynchronizationContext.SetSynchronizationContext(_context);
            foreach (var action in Queue.GetConsumingEnumerable())
            {
                try { action(); }
                catch (Exception e) { App.Device.Crash(e); }
                finally { Interlocked.Decrement(ref _queued); }
            }
        }

        // On the UI thread: a new app process starts.
        internal static void NewProcess() => SynchronizationContext.SetSynchronizationContext(_context = new UiContext());

        private sealed class UiContext : SynchronizationContext
        {
            public int AsyncVoids;

            public override void Post(SendOrPostCallback d, object state) => UiThread.Post(() => d(state));

            public override void Send(SendOrPostCallback d, object state) => Run(() => d(state));

            public override void OperationStarted() => Interlocked.Increment(ref AsyncVoids);

            public override void OperationCompleted() => Interlocked.Decrement(ref AsyncVoids);

            public override SynchronizationContext CreateCopy() => this;
        }
    }
}
