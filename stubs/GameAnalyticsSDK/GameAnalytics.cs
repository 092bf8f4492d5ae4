// Stand-in for the GameAnalytics Unity SDK: each event is logged and recorded in GA_Events.Recorded.
using System;
using System.Collections.Generic;

namespace GameAnalyticsSDK
{
    // One recorded event: Kind is Design, Resource, Business, Error or CustomDimension01.
    public sealed record GAEventRecord(string Kind, string Name, float? Value, string[] Details);

    public static class GA_Events
    {
        static readonly List<GAEventRecord> recorded = new List<GAEventRecord>();

        // A copy of the events so far.
        public static List<GAEventRecord> Recorded { get { lock (recorded) return new List<GAEventRecord>(recorded); } }

        public static void Clear() { lock (recorded) recorded.Clear(); }

        internal static void Record(string kind, string name, float? value, params string[] details)
        {
            var r = new GAEventRecord(kind, name, value, details);
            lock (recorded) recorded.Add(r);
            Console.WriteLine("GameAnalytics " + kind + ": " + name + (value.HasValue ? " = " + value.Value : "")
                + (details.Length > 0 ? " [" + string.Join(", ", details) + "]" : ""));
        }
    }

    public static class GA_Design
    {
        public static void NewEvent(string eventName) { GA_Events.Record("Design", eventName, null); }
        public static void NewEvent(string eventName, float eventValue) { GA_Events.Record("Design", eventName, eventValue); }
    }

    public static class GA_Resource
    {
        public enum GAResourceFlowType { GAResourceFlowTypeSource = 1, GAResourceFlowTypeSink = 2 }

        public static void NewEvent(GAResourceFlowType flowType, string currency, float amount, string itemType, string itemId)
        {
            GA_Events.Record("Resource", currency, amount, flowType.ToString(), itemType, itemId);
        }
    }

    public static class GA_Business
    {
        // amount is in cents.
        public static void NewEventGooglePlay(string currency, int amount, string itemType, string itemId, string cartType, string receipt, string signature)
        {
            GA_Events.Record("Business", itemId, amount, currency, itemType, cartType, receipt, signature);
        }
    }

    public static class GA_Error
    {
        /// <summary>
        /// Only Error is declared here. The GameAnalytics SDK's GAErrorSeverity also has Undefined,
        /// Debug, Info, Warning and Critical, with Error at 4 as in this stub.
        /// </summary>
        public enum GAErrorSeverity { GAErrorSeverityError = 4 }

        public static void NewEvent(GAErrorSeverity severity, string message)
        {
            GA_Events.Record("Error", message, null, severity.ToString());
        }
    }

    public static class GameAnalytics
    {
        public static void SetCustomDimension01(string customDimension)
        {
            GA_Events.Record("CustomDimension01", customDimension, null);
        }
    }

    // A game of a studio (Studio.cs lists their names).
    public class Game
    {
        public string Name { get; set; }
    }
}
