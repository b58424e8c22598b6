using Newtonsoft.Json;

namespace WelneRo.Mitenex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// The loyalty program of the brand.
    /// </summary>
    public class LoyaltyProgram
    {
        /// <summary>
        /// Initializes a new instance of the LoyaltyProgram class.
        /// </summary>
        public LoyaltyProgram()
        {
        }
    }
}
