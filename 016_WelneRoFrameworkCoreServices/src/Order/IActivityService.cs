namespace WelneRo.Framework.Core.Services.Order
{
    /// <summary>
    /// Started once the user has been taken on from a product to the next ordering screen; its
    /// callers need nothing but Start.
    /// </summary>
    public interface IActivityService
    {
        void Start();
    }
}
