using FlexiMvvm.ViewModels;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ComboReview
{
    /// <summary>
    /// Parameters to transfer to <see cref="ComboReviewViewModel"/>
    /// </summary>
    public class ComboReviewParameters : Parameters
    {
        /// <summary>
        /// Creates a new instance of <see cref="ComboReviewParameters"/>
        /// </summary>
        /// <param name="mode">Review mode</param>
        /// <param name="comboBundleId">Combo bundle identifier</param>
        /// <param name="cartBundleId">Cart bundle identifier</param>
        public ComboReviewParameters(ComboReviewMode mode = ComboReviewMode.Default, string comboBundleId = default, long cartBundleId = default, bool isSuggestedSell = false)
        {
            // Values go through the property setters into the parameter bundle rather than fields,
            // so they survive being passed to the screen; the defaults mean Default mode, no combo
            // id, cart id 0 and not a suggested sell.
            Mode = mode;
            ComboBundleId = comboBundleId;
            CartBundleId = cartBundleId;
            IsSuggestedSell = isSuggestedSell;
        }

        /// <summary>
        /// Mode
        /// </summary>
        public ComboReviewMode Mode
        {
            // Missing or unset values read back as Default, so callers that never set a mode get
            // the Default pricing rules in the item view models.
            get => Bundle.GetEnum(ComboReviewMode.Default, nameof(Mode));
            set => Bundle.SetEnum(value, nameof(Mode));
        }

        /// <summary>
        /// Combo bundle identifier
        /// </summary>
        public string ComboBundleId
        {
            get => Bundle.GetString(default, nameof(ComboBundleId));
            set => Bundle.SetString(value, nameof(ComboBundleId));
        }

        /// <summary>
        /// Cart bundle identifier
        /// Optional
        /// </summary>
        public long CartBundleId
        {
            // Zero is the "not set" value, since the bundle getter falls back to the long default.
            get => Bundle.GetLong(default, nameof(CartBundleId));
            set => Bundle.SetLong(value, nameof(CartBundleId));
        }

        /// <summary>
        /// Whether combo is suggested
        /// </summary>
        public bool IsSuggestedSell
        {
            get => Bundle.GetBool(default, nameof(IsSuggestedSell));
            set => Bundle.SetBool(value, nameof(IsSuggestedSell));
        }
    }
}
