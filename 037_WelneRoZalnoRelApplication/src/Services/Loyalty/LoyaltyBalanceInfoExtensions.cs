using WelneRo.ZalnoRel.Application.Services.Loyalty.Models;
using FreeOption = WelneRo.ZalnoRel.Platform.Client.Services.ProfilesService.Models.Reward;

namespace WelneRo.ZalnoRel.Application.Services.Loyalty
{
  public static class LoyaltyBalanceInfoExtensions
  {
    /// <summary>
    /// The reward's terms and conditions become the displayed description.
    /// </summary>
    public static RewardInfo ToModel(this FreeOption option)
    {
      return new RewardInfo()
      {
        Id = option.Id,
        Name = option.Name,
        Description = option.TermsAndConditions,
        ImageUrl = option.ImageUrl,
        CreatedDate = option.CreatedDate,
        StartDate = option.StartDate,
        EndDate = option.EndDate,

      };

    }
  }
}
