/*
 * The two Kochava event kinds: a purchase and an add-to-cart.
 */
namespace WelneRo.Framework.Analytics.Kochava
{
    public enum KochavaTrackerEventType
    {
        Purchase,

        AddToCart
    }
}
