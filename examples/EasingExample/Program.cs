// The easing library's example: a few values of some curves and a short EasingManager run, each computed through the binding.
using System;
using System.Threading;
using IT.Norlarix.Android.Library.Easing;

namespace EasingExample
{
    class Program
    {
        static void Main()
        {
            var quad = new Quad();
            var bounce = new Bounce();
            var elastic = new Elastic();
            Console.WriteLine("time  Quad.EaseIn  Quad.EaseOut  Bounce.EaseOut  Elastic.EaseOut   (0 to 100 in 1000 ms)");
            // Samples t = 0, 250, 500, 750 and 1000 of a 1000 ms ease from 0 to 100; each call
            // passes time, start value, change and duration in that order.
            for (int time = 0; time <= 1000; time += 250)
                Console.WriteLine($"{time,4}  {quad.EaseIn(time, 0, 100, 1000),11:F2}  {quad.EaseOut(time, 0, 100, 1000),12:F2}  "
                    + $"{bounce.EaseOut(time, 0, 100, 1000),14:F2}  {elastic.EaseOut(time, 0, 100, 1000),15:F2}");

            var callback = new PrintingCallback();
            var manager = new EasingManager(callback);
            Console.WriteLine("EasingManager: Sine, EaseInOut, 0 to 100 in 200 ms");
            // The curve is passed as a Java class object rather than as an instance.
            manager.Start(Java.Lang.Class.FromType(typeof(Sine)), EasingManager.EaseType.EaseInOut, 0, 100, 200);
            // Blocks Main until OnEasingFinished sets the event; without the wait the program
            // would exit before the run completes.
            callback.Finished.Wait();
        }
    }

    /// <summary>
    /// Receives the manager's callbacks: it prints the start value, then each new value on the same
    /// line, then the end value, and signals Finished.
    /// </summary>
    class PrintingCallback : Java.Lang.Object, EasingManager.IEasingCallback
    {
        public ManualResetEventSlim Finished { get; } = new ManualResetEventSlim();

        public void OnEasingStarted(double value)
        {
            Console.Write($"started at {value}, values:");
        }

        public void OnEasingValueChanged(double value, double lastValue)
        {
            Console.Write($" {value:F1}");
        }

        public void OnEasingFinished(double value)
        {
            Console.WriteLine();
            Console.WriteLine($"finished at {value}");
            Finished.Set();
        }
    }
}
