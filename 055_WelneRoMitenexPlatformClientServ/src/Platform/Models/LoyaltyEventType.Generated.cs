
namespace WelneRo.Mitenex.Platform.Client.Services.Platform.Models
{
    #nullable disable

    /// <summary>
    /// The types of events that can get posted.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Essential Platform Client", "10.9.13.0")]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::Essential.Interfaces.EnumConstantsGenerator(GeneratorVersion = "10.9.13.0")]
    public static class LoyaltyEventType
    {
        /// <summary>
        /// No system defined checkin type is being used.
        /// </summary>
        public const string Checkin = "Checkin";
        /// <summary>
        /// No system defined reward type is being used.
        /// </summary>
        public const string Reward = "Reward";

        /// <summary>
        /// Each value is a const, so its text is copied into every caller at compile time.
        /// </summary>
        public const string RewardCredit = "RewardCredit";
        
        /// <summary>
        /// Changing this text requires rebuilding every assembly that uses it.
        /// </summary>
        public const string Redemption = "Redemption";
    }
}            
