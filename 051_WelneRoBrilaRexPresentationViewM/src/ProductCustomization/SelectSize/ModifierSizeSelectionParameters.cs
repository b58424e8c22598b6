namespace WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization.SelectSize
{
    using FlexiMvvm.ViewModels;
    using WelneRo.Framework.Serialization;
    using BrilaRex.Application.Services.Menu.Models;

    /// <summary>
    /// Represents a ModifierSizeSelection parameters.
    /// </summary>
    public class ModifierSizeSelectionParameters : Parameters
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ModifierSizeSelectionParameters"/> class.
        /// </summary>
        /// <param name="requestId">The RequestId.</param>
        /// <param name="modifierId">The modifier To Change Id.</param>
        /// <param name="productInfo">The current productInfo.</param>
        public ModifierSizeSelectionParameters(string requestId, string modifierId, CurrentProductInfo productInfo)
        {
            // Every value goes into the bundle, so it outlives a recreated screen.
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
            // Each read deserializes a new copy of the stored JSON; editing that copy does not
            // change the bundle.
            get => FrameworkJsonSerializer.Deserialize<CurrentProductInfo>(Bundle.GetString(null, nameof(ProductInfo)));
            private set => Bundle.SetString(FrameworkJsonSerializer.Serialize(value), nameof(ProductInfo));
        }
    }
}
