/*
 * Copies the special-instructions text from a framework AddSpecialInstruction into a new object of
 * the caller's chosen platform type, reading the source without a null check.
 */
using WelneRo.Framework.Core.Services.Order.Models;

namespace WelneRo.Framework.Client.Services.Platform.Ordering.Models
{
    public static class AddSpecialInstructionMapper
    {
        public static T ToPlatform<T>(this AddSpecialInstruction addSpecialInstruction) where T : IAddSpecialInstruction, new()
        {
            return new T
            {
                SpecialInstructions = addSpecialInstruction.SpecialInstructions
            };
        }
    }
}
