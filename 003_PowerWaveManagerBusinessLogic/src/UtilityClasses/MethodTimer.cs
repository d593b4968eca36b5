/*
 * Runs the action the given number of times under one Stopwatch and returns the total
 * milliseconds, not a per-call figure; zero iterations gives about 0.
 */
using System;
using System.Diagnostics;

namespace PowerWaveManager.BusinessLogic.UtilityClasses
{
    public static class MethodTimer
    {
        public static long Milliseconds(Action action, int iterations = 1)
        {
            Stopwatch stopwatch = Stopwatch.StartNew();

            for (int i = 0; i < iterations; i++)
            {
                action();
            }

            stopwatch.Stop();

            return stopwatch.ElapsedMilliseconds;
        }
    }
}
