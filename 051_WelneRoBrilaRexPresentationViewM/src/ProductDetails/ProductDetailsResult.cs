using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.Menu;
using WelneRo.Framework.Presentation.Views;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ProductDetails
{
    /// <summary>
    /// Contains the result of <see cref="ProductDetailsViewModel"/>.
    /// </summary>
    public class ProductDetailsResult : Result
    {
        /// <summary>
        /// Initializes instance of the <see cref="ProductDetailsResult"/>.
        /// </summary>
        public ProductDetailsResult()
        {
        }

        /// <summary>
        /// Initializes instance of the <see cref="ProductDetailsResult"/>.
        /// </summary>
        /// <param name="userNotificationMessage">Adding product to cart result user notification message.</param>
        public ProductDetailsResult(string userNotificationMessage)
        {
            // Stored in the result bundle so the message can be carried back to the caller.
            UserNotificationMessage = userNotificationMessage;
        }

        /// <summary>
        /// Gets the adding product to order result user notification message.
        /// </summary>
        public string UserNotificationMessage
        {
            // Reads with null as default, so it returns null when the message was never set.
            get => Bundle.GetString(null, nameof(UserNotificationMessage));
            private set => Bundle.SetString(value, nameof(UserNotificationMessage));
        }
    }
}
