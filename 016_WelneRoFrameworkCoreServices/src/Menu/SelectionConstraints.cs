/*
 * Fixed set of five selection-rule kinds for menu choices, each a static singleton with a numeric
 * id and a camel-case name.
 */
using System.Runtime.Serialization;

namespace WelneRo.Framework.Core.Services.Menu
{
    [DataContract]
    public sealed class SelectionConstraints : WelneRo.Framework.Domain.Base.Enumeration
    {
        public static SelectionConstraints NoConstraints { get; } = new SelectionConstraints(1, "noConstraints");
        public static SelectionConstraints UpperLimitOnly { get; } = new SelectionConstraints(2, "upperLimitOnly");
        public static SelectionConstraints LowerLimitOnly { get; } = new SelectionConstraints(3, "lowerLimitOnly");
        public static SelectionConstraints StrictQuantity { get; } = new SelectionConstraints(4, "strictQuantity");
        public static SelectionConstraints LowerAndUpperLimit { get; } = new SelectionConstraints(5, "lowerAndUpperLimit");
        /// <summary>
        /// Private constructor in a sealed class, so no instances beyond these five can be created
        /// elsewhere.
        /// </summary>
        private SelectionConstraints(int id, string name) : base(id, name)
        {
        }
    }
}
