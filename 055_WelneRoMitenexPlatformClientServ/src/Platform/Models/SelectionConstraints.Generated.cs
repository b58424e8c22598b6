
namespace WelneRo.Mitenex.Platform.Client.Services.Platform.Models
{
    #nullable disable

    /// <summary>
    /// An enumeration of the types of constraints that dictate how many items must be 
    /// selected from a set of items.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Essential Platform Client", "10.9.13.0")]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::Essential.Interfaces.EnumConstantsGenerator(GeneratorVersion = "10.9.13.0")]
    public static class SelectionConstraints
    {
        /// <summary>
        /// No constraints.
        /// </summary>
        public const string NoConstraints = "NoConstraints";

        /// <summary>
        /// The <see cref="FormSelection.UpperLimit"/> property contains the value itself, only an upper limit constraint
        /// </summary>
        public const string UpperLimitOnly = "UpperLimitOnly";

        /// <summary>
        /// The <see cref="FormSelection.LowerLimit"/> property contains the value itself, only a lower limit constraint
        /// </summary>
        public const string LowerLimitOnly = "LowerLimitOnly";

        /// <summary>
        /// Both the <see cref="FormSelection.UpperLimit"/> and <see cref="FormSelection.LowerLimit"/> must be set.
        /// </summary>
        public const string StrictQuantity = "StrictQuantity";

        /// <summary>
        /// The <see cref="FormSelection.UpperLimit"/> and <see cref="FormSelection.LowerLimit"/> properties are used together to
        /// represent a range constraint.
        /// </summary>
        public const string LowerAndUpperLimit = "LowerAndUpperLimit";
    }
}
