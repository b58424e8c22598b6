namespace WelneRo.ZalnoRel.Application.Services.Order
{
    /// <summary>
    /// TransferCartResult
    /// </summary>
    public enum TransferCartResult
    {
        /// <summary>
        /// The cart was transferred to the new restaurant.
        /// </summary>
        Succeeded = 0,

        /// <summary>
        /// The API rejected the request. Additional handling based on status code may be needed.
        /// </summary>
        Failed = 1,

        /// <summary>
        /// There was nothing to transfer because the user's cart was empty.
        /// </summary>
        NothingToTransfer = 2,
    }
}
