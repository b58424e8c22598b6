/*
 * Four combo review modes, numbered 0 to 3; an unset field holds Default.
 */
namespace WelneRo.BrilaRex.Presentation.ViewModels.ComboReview
{
    public enum ComboReviewMode
    {
        Default,
        Extended,
        UpdateDefaultBundle,
        UpdateExtendedBundle,
    }
}
