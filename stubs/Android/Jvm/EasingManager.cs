// Stand-in for the Java class it.norlarix.android.library.easing.EasingManager: runs a curve from one value to another on a
// timer (a frame every 16 ms), calling the callback's onEasingStarted, onEasingValueChanged(value, previous) and onEasingFinished.
using System;
using System.Linq;
using System.Threading;
using Android.Runtime;

namespace Jvm.Easing
{
    [Register("it/norlarix/android/library/easing/EasingManager")]
    sealed class EasingManager : JObject
    {
        const int FrameMillis = 16;
        readonly object sync = new object();
        readonly JObject callback;
        Timer timer;
        int run;
        JObject easing;
        EaseType type;
        double from, end, last;
        int duration;
        long startedAt;

        public EasingManager(JObject callback)
        {
            this.callback = callback;
        }

        public void start(JClass clazz, EaseType type, double fromValue, double endValue, int durationMillis)
        {
            start(clazz, type, fromValue, endValue, durationMillis, 0);
        }

        public void start(JClass clazz, EaseType type, double fromValue, double endValue, int durationMillis, long delayMillis)
        {
            lock (sync)
            {
                stop();
                easing = Vm.New(clazz);
                this.type = type;
                from = fromValue;
                end = endValue;
                duration = durationMillis;
                Post(new TickerStart(this, fromValue), delayMillis);
            }
        }

        public void stop()
        {
            lock (sync)
            {
                run++;
                timer?.Dispose();
                timer = null;
            }
        }

        // Runs the runnable after the delay unless stop() or a new start() came first; callbacks run under the lock, so none follows stop().
        void Post(JObject runnable, long delayMillis)
        {
            var posted = run;
            timer?.Dispose();
            timer = new Timer(_ =>
            {
                lock (sync)
                    if (run == posted)
                        Vm.Call(runnable, "run", "()V");
            }, null, delayMillis, Timeout.Infinite);
        }

        void Started(double value)
        {
            lock (sync)
            {
                Vm.Call(callback, "onEasingStarted", "(D)V", value);
                last = value;
                startedAt = Environment.TickCount64;
                if (easing != null)
                    Post(new Ticker(this), 0);
            }
        }

        void Tick()
        {
            lock (sync)
            {
                var time = Math.Min(Environment.TickCount64 - startedAt, duration);
                var value = time == duration ? end : Ease(time);
                Vm.Call(callback, "onEasingValueChanged", "(DD)V", value, last);
                last = value;
                if (time < duration)
                    Post(new Ticker(this), FrameMillis);
                else
                    Vm.Call(callback, "onEasingFinished", "(D)V", value);
            }
        }

        double Ease(double time)
        {
            if (type == EaseType.EaseNone)
                return new Linear().easeNone(time, from, end, duration);
            var method = type == EaseType.EaseIn ? "easeIn" : type == EaseType.EaseOut ? "easeOut" : "easeInOut";
            return (double)Vm.Call(easing, method, "(DDDD)D", time, from, end, (double)duration);
        }

        [Register("it/norlarix/android/library/easing/EasingManager$EasingCallback")]
        interface IEasingCallback
        {
            void onEasingStarted(double value);
            void onEasingValueChanged(double value, double lastValue);
            void onEasingFinished(double value);
        }

        [Register("it/norlarix/android/library/easing/EasingManager$EaseType")]
        internal sealed class EaseType : JEnum
        {
            public static readonly EaseType EaseNone = new EaseType("EaseNone");
            public static readonly EaseType EaseIn = new EaseType("EaseIn");
            public static readonly EaseType EaseOut = new EaseType("EaseOut");
            public static readonly EaseType EaseInOut = new EaseType("EaseInOut");

            EaseType(string name) : base(name)
            {
            }

            public static JArray values()
            {
                return new JArray(new JObject[] { EaseNone, EaseIn, EaseOut, EaseInOut });
            }

            public static EaseType valueOf(JString name)
            {
                // Java's valueOf throws IllegalArgumentException with this same message for an
                // unknown name, while this stub throws .NET's ArgumentException instead.
                return values().Items.Cast<EaseType>().FirstOrDefault(t => t.Name == name.Value)
                    ?? throw new ArgumentException("No enum constant it.norlarix.android.library.easing.EasingManager.EaseType." + name.Value);
            }
        }

        [Register("it/norlarix/android/library/easing/EasingManager$Ticker")]
        internal sealed class Ticker : JObject, IRunnable
        {
            readonly EasingManager manager;

            public Ticker(EasingManager manager)
            {
                this.manager = manager;
            }

            public void run()
            {
                manager.Tick();
            }
        }

        [Register("it/norlarix/android/library/easing/EasingManager$TickerStart")]
        internal sealed class TickerStart : JObject, IRunnable
        {
            readonly EasingManager manager;
            readonly double value;

            public TickerStart(EasingManager manager, double value)
            {
                this.manager = manager;
                this.value = value;
            }

            public void run()
            {
                manager.Started(value);
            }
        }
    }
}
