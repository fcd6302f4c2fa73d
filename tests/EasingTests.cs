/*
 * Checks the easing curves and the EasingManager that drives them. A theory runs each curve's
 * EaseIn, EaseOut and EaseInOut at fixed times and compares the results with worked values. The
 * manager tests start runs whose callbacks arrive asynchronously, so RecordingCallback logs them
 * under a lock and sets events that the test thread waits on for up to five seconds. The stop test
 * reuses one manager for a second run and reads the order of the log.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using IT.Norlarix.Android.Library.Easing;
using Xunit;

namespace SybeZa.Tests
{
    public class EasingTests
    {
        /// <summary>
        /// Half-time values worked by hand: Quad EaseIn is 10 + 10 × 0.5² = 12.5, and its EaseOut
        /// mirrors that to 20 − 2.5 = 17.5. Cubic gives 10 + 10 × 0.125 = 11.25, and Bounce's
        /// 12.34375 is 10 + 10 × 0.234375. Every EaseInOut is 15 because its two halves mirror each
        /// other about the midpoint.
        /// </summary>
        public static TheoryData<IEasing, double, double, double> Curves => new TheoryData<IEasing, double, double, double>
        {
            // curve, its EaseIn, EaseOut and EaseInOut at half time from 10 to 20
            { new Linear(), 15, 15, 15 },
            { new Quad(), 12.5, 17.5, 15 },
            { new Cubic(), 11.25, 18.75, 15 },
            { new Sine(), 10 + 10 * (1 - Math.Sqrt(0.5)), 10 + 10 * Math.Sqrt(0.5), 15 },
            { new Bounce(), 12.34375, 17.65625, 15 },
        };

        [Theory]
        [MemberData(nameof(Curves))]
        public void CurveRunsFromStartToEnd(IEasing curve, double halfIn, double halfOut, double halfInOut)
        {
            // The three methods are gathered as delegates so the same endpoint checks run on each:
            // at time 0 the value is 10, and at the full duration of 400 it is 20, to nine decimal
            // places.
            foreach (var ease in new Func<double, double, double, double, double>[] { curve.EaseIn, curve.EaseOut, curve.EaseInOut })
            {
                Assert.Equal(10, ease(0, 10, 20, 400), 9);
                Assert.Equal(20, ease(400, 10, 20, 400), 9);
            }
            Assert.Equal(halfIn, curve.EaseIn(200, 10, 20, 400), 9);
            Assert.Equal(halfOut, curve.EaseOut(200, 10, 20, 400), 9);
            Assert.Equal(halfInOut, curve.EaseInOut(200, 10, 20, 400), 9);
        }

        [Fact]
        public void EaseTypeConstantsValueOfAndValues()
        {
            // Assert.Same shows that ValueOf returns the shared constant, not a new instance.
            Assert.Same(EasingManager.EaseType.EaseOut, EasingManager.EaseType.ValueOf("EaseOut"));
            Assert.Equal("EaseInOut", EasingManager.EaseType.EaseInOut.ToString());
            // The names are sorted before the comparison, so this fixes the set of four types but
            // not their order.
            Assert.Equal(new[] { "EaseIn", "EaseInOut", "EaseNone", "EaseOut" }, EasingManager.EaseType.Values().Select(t => t.ToString()).OrderBy(n => n));
            Assert.Throws<ArgumentException>(() => EasingManager.EaseType.ValueOf("EaseSideways"));
        }

        [Fact]
        public void ManagerRunCallsBackFromStartThroughValuesToFinish()
        {
            var callback = new RecordingCallback();
            new EasingManager(callback).Start(Java.Lang.Class.FromType(typeof(Quad)), EasingManager.EaseType.EaseOut, 0, 50, 100, 20);

            // Callbacks arrive asynchronously; waiting on Finished keeps the reads below from
            // racing the run.
            Assert.True(callback.Finished.Wait(5000));
            Assert.Equal("started 0", callback.Log[0]);
            Assert.Equal("finished 50", callback.Log.Last());
            var values = callback.Values;
            Assert.True(values.Count >= 2);
            Assert.Equal(50, values.Last());
            // Comparing with a sorted copy shows the values never go down, as expected for an
            // ease-out from 0 up to 50.
            Assert.Equal(values.OrderBy(v => v), values);
        }

        [Fact]
        public void StopEndsTheRunAndNoCallbackFollows()
        {
            var callback = new RecordingCallback();
            var manager = new EasingManager(callback);
            // The duration of 60000 keeps this run going long after its first value, so Stop
            // catches it mid-run.
            manager.Start(Java.Lang.Class.FromType(typeof(Linear)), EasingManager.EaseType.EaseNone, 0, 100, 60000);
            Assert.True(callback.FirstValue.Wait(5000));
            manager.Stop();
            callback.Mark("stopped");
            manager.Start(Java.Lang.Class.FromType(typeof(Elastic)), EasingManager.EaseType.EaseIn, 100, 0, 50);

            Assert.True(callback.Finished.Wait(5000));
            var log = callback.Log;
            // Values go to a separate list, so the log holds only started, finished and marker
            // entries. The new run's start must come right after the marker, and the next line
            // allows just one finished entry, so the stopped run never reports finished.
            Assert.Equal("started 100", log[log.IndexOf("stopped") + 1]);
            Assert.Equal(new[] { "finished 0" }, log.Where(l => l.StartsWith("finished")));
        }

        /// <summary>
        /// Derives from Java.Lang.Object because a managed class that implements a bound Java
        /// interface has to.
        /// </summary>
        class RecordingCallback : Java.Lang.Object, EasingManager.IEasingCallback
        {
            /// <summary>
            /// One lock on log guards both lists, since callbacks add to them while the test thread
            /// reads.
            /// </summary>
            readonly List<string> log = new List<string>();
            readonly List<double> values = new List<double>();

            public ManualResetEventSlim FirstValue { get; } = new ManualResetEventSlim();
            public ManualResetEventSlim Finished { get; } = new ManualResetEventSlim();
            /// <summary>
            /// The getters return copies taken under the lock, so callers can enumerate them while
            /// a run keeps adding.
            /// </summary>
            public List<string> Log { get { lock (log) return log.ToList(); } }
            public List<double> Values { get { lock (log) return values.ToList(); } }

            public void Mark(string text)
            {
                lock (log)
                    log.Add(text);
            }

            public void OnEasingStarted(double value) => Mark("started " + value);

            public void OnEasingValueChanged(double value, double lastValue)
            {
                lock (log)
                    values.Add(value);
                // This is set on every value, but only the first matters: it tells the stop test
                // that the run is live.
                FirstValue.Set();
            }

            public void OnEasingFinished(double value)
            {
                Mark("finished " + value);
                Finished.Set();
            }
        }
    }
}
