using System;
using System.Diagnostics;

namespace DupliFinder
{
    /// <summary>
    /// Measures a running scan for its elapsed and remaining time labels.
    /// </summary>
    public static class StopWatch
    {
        // The running results screen; its progress bar gives the share of the scan done.
        public static OutlookDisplayForm outlookReference;
        private static readonly Stopwatch watch = new Stopwatch();

        public static void Start()
        {
            watch.Reset();
            watch.Start();
        }

        public static void Stop()
        {
            watch.Stop();
        }

        public static string GetElapsedTimeString()
        {
            return Format(watch.Elapsed);
        }

        /// <summary>
        /// The time left if the rest of the scan goes at the pace of the part done so far.
        /// </summary>
        public static string GetRemainingTime(string formName)
        {
            int done = 0;
            if (formName == "OutlookDisplayForm" && outlookReference != null)
                done = outlookReference.progressBar1.Value;
            if (done <= 0)
                return "Calculating...";
            return Format(TimeSpan.FromTicks(watch.Elapsed.Ticks / done * (100 - done)));
        }

        private static string Format(TimeSpan time)
        {
            return string.Format("{0:00}:{1:00}:{2:00}", (int)time.TotalHours, time.Minutes, time.Seconds);
        }
    }
}
