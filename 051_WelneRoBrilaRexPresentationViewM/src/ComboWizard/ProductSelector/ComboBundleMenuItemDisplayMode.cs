/*
 * A closed set of display modes (none, simple, default), each a shared instance keyed by a
 * lowercase string code. GetFromCode maps incoming text to one of the three instances, ignoring
 * case, and falls back to Default for anything it does not recognise. Equals compares codes
 * without regard to case, so two separate instances with the same code are equal.
 */
using System;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ComboWizard.ProductSelector
{
    public class ComboBundleMenuItemDisplayMode
    {
        public const string NoneIdentifier = "none";
        public const string SimpleIdentifier = "simple";
        public const string DefaultIdentifier = "default";

        public static ComboBundleMenuItemDisplayMode None { get; } = new ComboBundleMenuItemDisplayMode(NoneIdentifier);

        public static ComboBundleMenuItemDisplayMode Simple { get; } = new ComboBundleMenuItemDisplayMode(SimpleIdentifier);

        public static ComboBundleMenuItemDisplayMode Default { get; } = new ComboBundleMenuItemDisplayMode(DefaultIdentifier);

        private ComboBundleMenuItemDisplayMode()
        {
        }

        private ComboBundleMenuItemDisplayMode(string code)
        {
            Code = code;
        }

        public string Code { get; private set; }

        /// <summary>
        /// A null, empty or unknown value returns Default. For example, "SIMPLE" returns Simple
        /// because the comparison ignores case.
        /// </summary>
        public static ComboBundleMenuItemDisplayMode GetFromCode(string menuItemMode)
        {
            var result = Default;

            if (string.Equals(menuItemMode, NoneIdentifier, StringComparison.OrdinalIgnoreCase))
            {
                result = None;
            }
            else if (string.Equals(menuItemMode, SimpleIdentifier, StringComparison.OrdinalIgnoreCase))
            {
                result = Simple;
            }

            return result;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // Returns false for null and for objects of other types. Codes "None" and "none" count
            // as equal.
            return !(obj is null) && obj is ComboBundleMenuItemDisplayMode typedObj &&
                   string.Equals(Code, typedObj.Code, StringComparison.OrdinalIgnoreCase);
        }

        public override int GetHashCode()
        {
            // A null Code, which only the parameterless constructor leaves, hashes to 0.
            return Code?.GetHashCode() ?? 0;
        }
    }
}
