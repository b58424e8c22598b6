/*
 * Creates a Kochava event for the given event type.
 */
namespace WelneRo.Framework.Analytics.Kochava
{
    public interface IKochavaTrackerEventFactory
    {
        IKochavaTrackerEvent Create(KochavaTrackerEventType eventType);
    }
}
