// Stand-in for the Kochava tracker (namespace Kochava): the members the project calls. Nothing is
// sent anywhere; the tracker records its app GUID, whether it was started, and every event sent.
using System.Collections.Generic;

namespace Kochava
{
    public enum KochavaTrackerEventType
    {
        Purchase,
        AddToCart,
        View,
        CheckoutStart,
    }

    public class KochavaTracker
    {
        readonly List<KochavaTrackerEvent> sent = new List<KochavaTrackerEvent>();

        public static KochavaTracker Instance { get; } = new KochavaTracker();

        public string AndroidAppGuid { get; private set; }
        public bool Started { get; private set; }
        public IReadOnlyList<KochavaTrackerEvent> SentEvents { get { lock (sent) return sent.ToArray(); } }

        public void RegisterAndroidAppGuid(string appGuid) => AndroidAppGuid = appGuid;
        public void Start() => Started = true;

        internal void Record(KochavaTrackerEvent trackerEvent) { lock (sent) sent.Add(trackerEvent); }
    }

    /// <summary>An event named by type or by a custom name; its fields are kept by name.</summary>
    public class KochavaTrackerEvent
    {
        public KochavaTrackerEvent(KochavaTrackerEventType type) : this(type.ToString()) { }
        public KochavaTrackerEvent(string name) { Name = name; }

        public string Name { get; }
        public IDictionary<string, object> Fields { get; } = new Dictionary<string, object>();

        public void SetDate(string value) => Fields["date"] = value;
        public void SetName(string value) => Fields["name"] = value;
        public void SetPrice(double value) => Fields["price"] = value;
        public void SetOrderId(string value) => Fields["order_id"] = value;
        public void SetCurrency(string value) => Fields["currency"] = value;
        public void SetContentId(string value) => Fields["content_id"] = value;
        public void SetQuantity(double value) => Fields["quantity"] = value;
        public void SetUserId(string value) => Fields["user_id"] = value;
        public void SetCheckoutAsGuest(string value) => Fields["checkout_as_guest"] = value;

        public void Send() => KochavaTracker.Instance.Record(this);
    }
}
