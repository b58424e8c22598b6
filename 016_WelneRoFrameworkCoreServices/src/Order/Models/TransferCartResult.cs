namespace WelneRo.Framework.Core.Services.Order.Models
{
    /// <summary>
    /// Transfer outcome; NothingToTransfer is kept apart from Failed.
    /// </summary>
    public enum TransferCartResult
    {
        Succeeded,
        Failed,
        NothingToTransfer
    }
}
