namespace WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization.SwapModifier
{
    using FlexiMvvm.ViewModels;
    using WelneRo.Framework.Serialization;
    using BrilaRex.Application.Services.Menu.Models;

    /// <summary>
    /// Represents a ModifierSwap parameters.
    /// </summary>
    public class ModifierSwapParameters : Parameters
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ModifierSwapParameters"/> class.
        /// </summary>
        /// <param name="requestId">The RequestId.</param>
        /// <param name="modifierId">The modifier To Change Id.</param>
        /// <param name="productInfo">The current productInfo.</param>
        public ModifierSwapParameters(string requestId, string modifierId, CurrentProductInfo productInfo)
        {
            // Every value is stored in the bundle, so it survives the screen being recreated.
            RequestId = requestId;
            ModifierId = modifierId;
            ProductInfo = productInfo;
        }

        /// <summary>
        /// Gets the request id.
        /// </summary>
        public string RequestId
        {
            get => Bundle.GetString(null, nameof(RequestId));
            set => Bundle.SetString(value, nameof(RequestId));
        }

        /// <summary>
        /// Gets the ModifierToChangeId.
        /// </summary>
        public string ModifierId
        {
            get => Bundle.GetString(null, nameof(ModifierId));
            set => Bundle.SetString(value, nameof(ModifierId));
        }

        /// <summary>
        /// Gets the current ProductInfo.
        /// </summary>
        public CurrentProductInfo ProductInfo
        {
            // Each read deserializes a fresh copy from the bundle JSON, so changes to the returned
            // object are not stored.
            get => FrameworkJsonSerializer.Deserialize<CurrentProductInfo>(Bundle.GetString(null, nameof(ProductInfo)));
            private set => Bundle.SetString(FrameworkJsonSerializer.Serialize(value), nameof(ProductInfo));
        }
    }
}
