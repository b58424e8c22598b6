namespace WelneRo.ZalnoRel.Presentation.ViewModels.Shared.Rewards
{
    public enum RewardCollectionViewStyle
    {
        /// <summary>
        /// Horizontal grid.
        /// </summary>
        Horizontal,

        /// <summary>
        /// Vertical list.
        /// </summary>
        Vertical,
    }
}
