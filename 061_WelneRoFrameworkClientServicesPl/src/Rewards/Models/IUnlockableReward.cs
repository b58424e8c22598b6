namespace WelneRo.Framework.Client.Services.Platform.Rewards.Models
{
    /// <summary>
    /// Reward that unlocks once the user holds PointsToUnlock points.
    /// </summary>
    public interface IUnlockableReward
    {
        long Id { get; set; }
        string Name { get; set; }
        string Description { get; set; }
        string ImageUrl { get; set; }
        long PointsToUnlock { get; set; }
        string Color { get; set; }
    }
}
