// Stands in for the phone's main (UI) thread behind MAUI's Dispatcher, MainThread and animation
// ticker: Android's main Looper and Handler, and the Choreographer's frame callbacks. Work runs in
// order on one dedicated thread, which also carries a SynchronizationContext so that awaits
// started there come back to it; timers tick on it.
using System.Collections.Concurrent;
using Microsoft.Maui.Animations;
using Microsoft.Maui.Dispatching;

namespace Device
{
    sealed class MainThreadDispatcher : IDispatcher, IDispatcherProvider
    {
        readonly BlockingCollection<Action> work = new();
        readonly Thread thread;

        public MainThreadDispatcher()
        {
            thread = new Thread(Run) { IsBackground = true, Name = "main" };
            thread.Start();
        }

        void Run()
        {
            SynchronizationContext.SetSynchronizationContext(new MainThreadContext(this));
            // As on the phone, an exception that escapes work on the main thread ends the app.
            foreach (var action in work.GetConsumingEnumerable())
                action();
        }

        public bool IsDispatchRequired => Thread.CurrentThread != thread;

        public bool Dispatch(Action action)
        {
            work.Add(action);
            return true;
        }

        public bool DispatchDelayed(TimeSpan delay, Action action)
        {
            Task.Delay(delay).ContinueWith(_ => Dispatch(action));
            return true;
        }

        public IDispatcherTimer CreateTimer() => new MainThreadTimer(this);

        // The phone has one UI thread; every thread that asks is given its dispatcher.
        IDispatcher IDispatcherProvider.GetForCurrentThread() => this;
    }

    sealed class MainThreadContext : SynchronizationContext
    {
        readonly MainThreadDispatcher dispatcher;

        public MainThreadContext(MainThreadDispatcher dispatcher) => this.dispatcher = dispatcher;

        public override void Post(SendOrPostCallback d, object state) => dispatcher.Dispatch(() => d(state));

        public override void Send(SendOrPostCallback d, object state)
        {
            if (!dispatcher.IsDispatchRequired) { d(state); return; }
            using var done = new ManualResetEventSlim();
            dispatcher.Dispatch(() => { try { d(state); } finally { done.Set(); } });
            done.Wait();
        }

        public override SynchronizationContext CreateCopy() => this;
    }

    /// <summary>A timer whose ticks run on the main thread, like a Handler's delayed posts.</summary>
    sealed class MainThreadTimer : IDispatcherTimer
    {
        readonly MainThreadDispatcher dispatcher;
        Timer timer;
        int run; // counts starts and stops, so a tick already queued by an older run is dropped

        public MainThreadTimer(MainThreadDispatcher dispatcher) => this.dispatcher = dispatcher;

        public TimeSpan Interval { get; set; }

        public bool IsRepeating { get; set; } = true;

        public bool IsRunning { get; private set; }

        public event EventHandler Tick;

        public void Start()
        {
            lock (this)
            {
                Stop();
                IsRunning = true;
                var current = ++run;
                var period = IsRepeating ? Interval : Timeout.InfiniteTimeSpan;
                timer = new Timer(_ => dispatcher.Dispatch(() =>
                {
                    lock (this)
                    {
                        if (current != run) return;
                        if (!IsRepeating) Stop();
                    }
                    Tick?.Invoke(this, EventArgs.Empty);
                }), null, Interval, period);
            }
        }

        public void Stop()
        {
            lock (this)
            {
                run++;
                IsRunning = false;
                timer?.Dispose();
                timer = null;
            }
        }
    }

    /// <summary>The animation ticker: fires MaxFps times a second on the main thread while running.</summary>
    sealed class MainThreadTicker : ITicker
    {
        readonly IDispatcherTimer timer;

        public MainThreadTicker(MainThreadDispatcher dispatcher)
        {
            timer = dispatcher.CreateTimer();
            timer.Tick += (_, _) => Fire?.Invoke();
        }

        public bool IsRunning => timer.IsRunning;

        public bool SystemEnabled => true;

        public int MaxFps { get; set; } = 60;

        public Action Fire { get; set; }

        public void Start()
        {
            timer.Interval = TimeSpan.FromSeconds(1.0 / MaxFps);
            timer.Start();
        }

        public void Stop() => timer.Stop();
    }
}
