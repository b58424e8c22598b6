/*
 * A read-only validity flag with a list of coded validation messages.
 */
using System.Collections.Generic;

namespace WelneRo.Framework.Client.Services.Platform.Ordering.Models
{
    public interface ICartValidationState
    {
        bool IsValid { get; }
        IReadOnlyList<IValidationMessage> ValidationMessages { get; }
    }
}
