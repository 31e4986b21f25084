/*
 * Records timestamped start and end markers under string ids and reports the elapsed time between
 * them. AddMetric appends without replacing, so one id can collect many markers; DiffMetric uses
 * only the latest End and the latest Start for that id, logs the difference and returns it in
 * seconds, or -1 when either marker is missing.
 */
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileServices.Models;
using System;
using System.Collections.Generic;
using Log = Quabevik.MelnoRia.Services.Helpers.GoLog;

namespace MelnoRia.Services.DllCode.MobileViewModels.Services.Managers
{
    public class PerformanceManager
    {
        private List<KeyValuePair<string, Metric>> metrics;

        private static PerformanceManager _instance;

        public static PerformanceManager Instance => _instance ?? (_instance = new PerformanceManager());

        public PerformanceManager()
        {
            metrics = new List<KeyValuePair<string, Metric>>();
        }

        public virtual void AddMetric(string id, Metric metric)
        {
            KeyValuePair<string, Metric> keyValuePair = new KeyValuePair<string, Metric>(id, metric);
            metrics.Add(keyValuePair);
        }

        public virtual double DiffMetric(string id)
        {
            var metricsForId = metrics.FindAll(p => p.Key == id);

            var latestEnd = metricsForId.FindLast(p => p.Value.Flag == MetricFlags.End);
            var latestStart = metricsForId.FindLast(p => p.Value.Flag == MetricFlags.Start);

            // FindLast returns a default pair when nothing matches, so comparing with default
            // detects a missing marker. Example: Start at 10:00:00 and End at 10:00:02.5 give 2.5.
            if (!latestEnd.Equals(default(KeyValuePair<string, Metric>)) && !latestStart.Equals(default(KeyValuePair<string, Metric>)))
            {
                var diff = latestEnd.Value.Time - latestStart.Value.Time;
                Log.Print("PERF: Diff for " + id + " is " + diff.TotalSeconds + " seconds");

                return diff.TotalSeconds;
            }

            return -1;
        }
    }
}
