/*
 * Wraps native Kochava tracker events behind the framework's event interface. Create converts the
 * framework enum to the native enum, builds the native event and returns a private adapter. The
 * adapter's setters and Send forward one-to-one to that single native event.
 */
using System;

namespace WelneRo.Framework.Analytics.Kochava
{
    /// <summary>
    /// Creates native Kochava tracker events; the framework event type maps to the native one by name.
    /// </summary>
    public sealed class KochavaTrackerEventFactory : IKochavaTrackerEventFactory
    {
        public IKochavaTrackerEvent Create(KochavaTrackerEventType eventType)
        {
            // The match is by member name through Enum.Parse, not by numeric value. A framework
            // member with no native member of the same name makes Create throw ArgumentException.
            var nativeEventType = (global::Kochava.KochavaTrackerEventType)Enum.Parse(
                typeof(global::Kochava.KochavaTrackerEventType), eventType.ToString());

            return new KochavaTrackerEventAdapter(new global::Kochava.KochavaTrackerEvent(nativeEventType));
        }

        /// <summary>
        /// Each adapter owns exactly one native event, created in Create, and applies setter values
        /// to it in the order the caller makes them.
        /// </summary>
        private sealed class KochavaTrackerEventAdapter : IKochavaTrackerEvent
        {
            private readonly global::Kochava.KochavaTrackerEvent _event;

            public KochavaTrackerEventAdapter(global::Kochava.KochavaTrackerEvent trackerEvent)
            {
                _event = trackerEvent;
            }

            public void SetContentId(string value) => _event.SetContentId(value);

            public void SetName(string value) => _event.SetName(value);

            public void SetPrice(double value) => _event.SetPrice(value);

            public void SetOrderId(string value) => _event.SetOrderId(value);

            public void SetQuantity(double value) => _event.SetQuantity(value);

            public void SetUserId(string value) => _event.SetUserId(value);

            public void Send() => _event.Send();
        }
    }
}
