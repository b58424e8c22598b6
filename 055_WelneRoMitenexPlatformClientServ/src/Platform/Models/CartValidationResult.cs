using Newtonsoft.Json;

namespace WelneRo.Mitenex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Result of validating a cart.
    /// </summary>
    public class CartValidationResult
    {
        /// <summary>
        /// Initializes a new instance of the CartValidationResult class.
        /// </summary>
        public CartValidationResult()
        {
        }
    }
}
