/*
 * Contract for two parameterless async actions that show rewards content and return no results.
 */
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.LinkOutService
{
    public interface ILinkOutService
    {
        Task ShowRewardsTermsAndConditionsAsync();
        Task ShowRewardsAsync();
    }
}
