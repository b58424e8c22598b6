namespace WelneRo.ZalnoRel.Application.Services.Location
{
    /// <summary>
    /// Store availability states.
    /// </summary>
    public enum LocationStatusType
    {
        Open,
        Closed,
        ComingSoon,
        TempClosed,
    }
}
