
namespace WelneRo.Mitenex.Platform.Client.Services.Platform.Models
{
    #nullable disable

    /// <summary>
    /// The type of the tip.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Essential Platform Client", "10.9.13.0")]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::Essential.Interfaces.EnumConstantsGenerator(GeneratorVersion = "10.9.13.0")]
    public static class TipsType
    {
        /// <summary>
        /// The tip value was entered in dollars.
        /// </summary>
        public const string Dollars = "Dollars";

        /// <summary>
        /// The tip value was entered as a percentage.
        /// </summary>
        public const string Percent = "Percent";
    }
}
