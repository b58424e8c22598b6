
namespace WelneRo.Mitenex.Platform.Client.Services.Platform.Models
{
    #nullable disable
    /// <summary>
    /// Represents whether the contexts prefer metric or imperial units.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Essential Platform Client", "10.9.13.0")]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::Essential.Interfaces.EnumConstantsGenerator(GeneratorVersion = "10.9.13.0")]
    public static class UnitMode
    {
       /// <summary>
        /// The metric system of units.
        /// </summary>
        public const string Metric = "Metric";
       
        /// <summary>
        /// The imperial system of units.
        /// </summary>
        public const string Imperial = "Imperial";
    }
}
