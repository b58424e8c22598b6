using WelneRo.ZalnoRel.Application.Services.Loyalty.Models;
using FreeOption = WelneRo.ZalnoRel.Platform.Client.Services.ProfilesService.Models.Reward;

namespace WelneRo.ZalnoRel.Application.Services.Loyalty
{
  public static class LoyaltyBalanceInfoExtensions
  {
    /// <summary>
    /// The reward's terms and conditions become the displayed description; a free option needs
    /// no points to unlock.
    /// </summary>
    public static RewardInfo ToModel(this FreeOption option)
    {
      return new RewardInfo(option.Id, option.Name, option.TermsAndConditions, option.ImageUrl, 0)
      {
        CreatedDate = option.CreatedDate,
        StartDate = option.StartDate,
        EndDate = option.EndDate,

      };

    }
  }
}
