namespace WelneRo.ZalnoRel.Presentation.ViewModels.Main
{
    /// <summary>
    /// None is -1 so it stays apart from the real tabs, which count up from Home at 0.
    /// </summary>
    public enum MainItem
    {
        None = -1,
        Home,
        Rewards,
        Order,
        Favorites,
        Bag,
        QrCode,
        PridetecPerks
    }
}
