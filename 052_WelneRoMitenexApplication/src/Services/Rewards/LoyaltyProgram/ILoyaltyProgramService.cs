/*
 * Contract for fetching the loyalty program asynchronously.
 */
using System.Threading.Tasks;
using WelneRo.Mitenex.Platform.Client.Services.Platform.Models;

namespace WelneRo.Mitenex.Application.Services.Rewards.LoyaltyProgram
{
    public interface ILoyaltyProgramService
    {
        /// <summary>
        /// The type is fully qualified because a bare LoyaltyProgram here would resolve to the
        /// enclosing namespace.
        /// </summary>
        Task<Platform.Client.Services.Platform.Models.LoyaltyProgram> GetLoyaltyProgramAsync();
    }
}
