namespace WelneRo.Framework.Ordering
{
    /// <summary>
    /// How the guest receives the order: picked up at the restaurant or dispatched to an address.
    /// </summary>
    public enum HandoffMode
    {
        PickUpWindow,
        Dispatch
    }
}
