// Stand-in for the Java easing curves it.norlarix.android.library.easing.* (Back ... Sine): the standard easing equations,
// each giving start at time 0 and end at time duration (the extra-parameter forms take end in c as well).
using System;
using Android.Runtime;

namespace Jvm.Easing
{
    [Register("it/norlarix/android/library/easing/Easing")]
    interface IEasing
    {
        double easeIn(double time, double start, double end, double duration);
        double easeOut(double time, double start, double end, double duration);
        double easeInOut(double time, double start, double end, double duration);
    }

    [Register("it/norlarix/android/library/easing/Back")]
    sealed class Back : JObject, IEasing
    {
        const double Overshoot = 1.70158;

        public double easeIn(double time, double start, double end, double duration) => easeIn(time, start, end, duration, Overshoot);
        public double easeOut(double time, double start, double end, double duration) => easeOut(time, start, end, duration, Overshoot);
        public double easeInOut(double time, double start, double end, double duration) => easeInOut(time, start, end, duration, Overshoot);

        public double easeIn(double t, double b, double c, double d, double s)
        {
            t /= d;
            return (c - b) * t * t * ((s + 1) * t - s) + b;
        }

        public double easeOut(double t, double b, double c, double d, double s)
        {
            t = t / d - 1;
            return (c - b) * (t * t * ((s + 1) * t + s) + 1) + b;
        }

        public double easeInOut(double t, double b, double c, double d, double s)
        {
            s *= 1.525;
            t /= d / 2;
            if (t < 1)
                return (c - b) / 2 * (t * t * ((s + 1) * t - s)) + b;
            t -= 2;
            return (c - b) / 2 * (t * t * ((s + 1) * t + s) + 2) + b;
        }
    }

    [Register("it/norlarix/android/library/easing/Bounce")]
    sealed class Bounce : JObject, IEasing
    {
        public double easeIn(double t, double b, double c, double d) => c - easeOut(d - t, 0, c - b, d);

        public double easeOut(double t, double b, double c, double d)
        {
            t /= d;
            if (t < 1 / 2.75)
                return (c - b) * (7.5625 * t * t) + b;
            if (t < 2 / 2.75)
                return (c - b) * (7.5625 * (t -= 1.5 / 2.75) * t + .75) + b;
            if (t < 2.5 / 2.75)
                return (c - b) * (7.5625 * (t -= 2.25 / 2.75) * t + .9375) + b;
            return (c - b) * (7.5625 * (t -= 2.625 / 2.75) * t + .984375) + b;
        }

        public double easeInOut(double t, double b, double c, double d)
        {
            if (t < d / 2)
                return easeIn(t * 2, 0, c - b, d) * .5 + b;
            return easeOut(t * 2 - d, 0, c - b, d) * .5 + (c - b) * .5 + b;
        }
    }

    [Register("it/norlarix/android/library/easing/Circ")]
    sealed class Circ : JObject, IEasing
    {
        public double easeIn(double time, double start, double end, double duration)
        {
            time /= duration;
            return -(end - start) * (Math.Sqrt(1 - time * time) - 1) + start;
        }

        public double easeOut(double time, double start, double end, double duration)
        {
            time = time / duration - 1;
            return (end - start) * Math.Sqrt(1 - time * time) + start;
        }

        public double easeInOut(double time, double start, double end, double duration)
        {
            time /= duration / 2;
            if (time < 1)
                return -(end - start) / 2 * (Math.Sqrt(1 - time * time) - 1) + start;
            time -= 2;
            return (end - start) / 2 * (Math.Sqrt(1 - time * time) + 1) + start;
        }
    }

    [Register("it/norlarix/android/library/easing/Cubic")]
    sealed class Cubic : JObject, IEasing
    {
        public double easeIn(double time, double start, double end, double duration) => (end - start) * Math.Pow(time / duration, 3) + start;
        public double easeOut(double time, double start, double end, double duration) => (end - start) * (Math.Pow(time / duration - 1, 3) + 1) + start;

        public double easeInOut(double time, double start, double end, double duration)
        {
            time /= duration / 2;
            if (time < 1)
                return (end - start) / 2 * Math.Pow(time, 3) + start;
            return (end - start) / 2 * (Math.Pow(time - 2, 3) + 2) + start;
        }
    }

    [Register("it/norlarix/android/library/easing/Elastic")]
    sealed class Elastic : JObject, IEasing
    {
        public double easeIn(double time, double start, double end, double duration) => easeIn(time, start, end, duration, 0, duration * .3);
        public double easeOut(double time, double start, double end, double duration) => easeOut(time, start, end, duration, 0, duration * .3);
        public double easeInOut(double t, double b, double c, double d) => easeInOut(t, b, c, d, 0, d * .3 * 1.5);

        // a: amplitude (at least the change; 0 takes the change), p: period.
        static double Shift(double change, ref double a, double p)
        {
            if (a == 0 || a < Math.Abs(change))
            {
                a = change;
                return p / 4;
            }
            return p / (2 * Math.PI) * Math.Asin(change / a);
        }

        public double easeIn(double t, double b, double c, double d, double a, double p)
        {
            if (t == 0)
                return b;
            if ((t /= d) == 1)
                return c;
            var s = Shift(c - b, ref a, p);
            t -= 1;
            return -(a * Math.Pow(2, 10 * t) * Math.Sin((t * d - s) * (2 * Math.PI) / p)) + b;
        }

        public double easeOut(double t, double b, double c, double d, double a, double p)
        {
            if (t == 0)
                return b;
            if ((t /= d) == 1)
                return c;
            var s = Shift(c - b, ref a, p);
            return a * Math.Pow(2, -10 * t) * Math.Sin((t * d - s) * (2 * Math.PI) / p) + c;
        }

        public double easeInOut(double t, double b, double c, double d, double a, double p)
        {
            if (t == 0)
                return b;
            if ((t /= d / 2) == 2)
                return c;
            var s = Shift(c - b, ref a, p);
            t -= 1;
            if (t < 0)
                return -.5 * (a * Math.Pow(2, 10 * t) * Math.Sin((t * d - s) * (2 * Math.PI) / p)) + b;
            return a * Math.Pow(2, -10 * t) * Math.Sin((t * d - s) * (2 * Math.PI) / p) * .5 + c;
        }
    }

    [Register("it/norlarix/android/library/easing/Expo")]
    sealed class Expo : JObject, IEasing
    {
        public double easeIn(double time, double start, double end, double duration)
        {
            return time == 0 ? start : (end - start) * Math.Pow(2, 10 * (time / duration - 1)) + start;
        }

        public double easeOut(double time, double start, double end, double duration)
        {
            return time == duration ? end : (end - start) * (1 - Math.Pow(2, -10 * time / duration)) + start;
        }

        public double easeInOut(double time, double start, double end, double duration)
        {
            if (time == 0 || time == duration)
                return time == 0 ? start : end;
            time /= duration / 2;
            if (time < 1)
                return (end - start) / 2 * Math.Pow(2, 10 * (time - 1)) + start;
            return (end - start) / 2 * (2 - Math.Pow(2, -10 * (time - 1))) + start;
        }
    }

    [Register("it/norlarix/android/library/easing/Linear")]
    sealed class Linear : JObject, IEasing
    {
        public double easeNone(double time, double start, double end, double duration) => (end - start) * time / duration + start;
        public double easeIn(double time, double start, double end, double duration) => easeNone(time, start, end, duration);
        public double easeOut(double time, double start, double end, double duration) => easeNone(time, start, end, duration);
        public double easeInOut(double time, double start, double end, double duration) => easeNone(time, start, end, duration);
    }

    // Quad, Quart and Quint: the power curves t^n.
    [Register("it/norlarix/android/library/easing/Quad")]
    sealed class Quad : JObject, IEasing
    {
        public double easeIn(double t, double b, double c, double d) => Power.In(2, t, b, c, d);
        public double easeOut(double t, double b, double c, double d) => Power.Out(2, t, b, c, d);
        public double easeInOut(double t, double b, double c, double d) => Power.InOut(2, t, b, c, d);
    }

    [Register("it/norlarix/android/library/easing/Quart")]
    sealed class Quart : JObject, IEasing
    {
        public double easeIn(double t, double b, double c, double d) => Power.In(4, t, b, c, d);
        public double easeOut(double t, double b, double c, double d) => Power.Out(4, t, b, c, d);
        public double easeInOut(double t, double b, double c, double d) => Power.InOut(4, t, b, c, d);
    }

    [Register("it/norlarix/android/library/easing/Quint")]
    sealed class Quint : JObject, IEasing
    {
        public double easeIn(double t, double b, double c, double d) => Power.In(5, t, b, c, d);
        public double easeOut(double t, double b, double c, double d) => Power.Out(5, t, b, c, d);
        public double easeInOut(double t, double b, double c, double d) => Power.InOut(5, t, b, c, d);
    }

    static class Power
    {
        public static double In(int n, double t, double b, double c, double d) => (c - b) * Math.Pow(t / d, n) + b;
        public static double Out(int n, double t, double b, double c, double d) => c - (c - b) * Math.Pow(1 - t / d, n);

        public static double InOut(int n, double t, double b, double c, double d)
        {
            return t < d / 2 ? In(n, t * 2, b, (b + c) / 2, d) : Out(n, t * 2 - d, (b + c) / 2, c, d);
        }
    }

    [Register("it/norlarix/android/library/easing/Sine")]
    sealed class Sine : JObject, IEasing
    {
        public double easeIn(double t, double b, double c, double d) => c - (c - b) * Math.Cos(t / d * (Math.PI / 2));
        public double easeOut(double t, double b, double c, double d) => (c - b) * Math.Sin(t / d * (Math.PI / 2)) + b;
        public double easeInOut(double t, double b, double c, double d) => -(c - b) / 2 * (Math.Cos(Math.PI * t / d) - 1) + b;
    }
}
