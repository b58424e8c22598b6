namespace WelneRo.Framework.Client.Services.Platform.Ordering.Models
{
    /// <summary>
    /// A single fee on a cart.
    /// </summary>
    public interface IFee
    {
        /// <summary>
        /// Fee amount
        /// </summary>
        double Amount { get; set; }
        /// <summary>
        /// Fee description
        /// </summary>
        string Description { get; set; }
        /// <summary>
        /// Fee note
        /// </summary>
        string Note { get; set; }
    }
}
