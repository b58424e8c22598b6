/*
 * Kochava event with setters for content, name, price, order, quantity and user id, plus Send.
 */
namespace WelneRo.Framework.Analytics.Kochava
{
    public interface IKochavaTrackerEvent
    {
        void SetContentId(string value);

        void SetName(string value);

        void SetPrice(double value);

        void SetOrderId(string value);

        void SetQuantity(double value);

        void SetUserId(string value);

        void Send();
    }
}
