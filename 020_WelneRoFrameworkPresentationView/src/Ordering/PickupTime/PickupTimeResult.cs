/*
 * Result returned from the pickup time screen. It carries an optional error message in its Bundle;
 * with no argument the message is null.
 */
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Presentation.Views.Ordering.PickupTime
{
    /// <summary>
    /// PickupTime navigation transition result.
    /// </summary>
    public class PickupTimeResult : Result
    {
        public PickupTimeResult(string errorMessage = null)
        {
            ErrorMessage = errorMessage;
        }

        public string ErrorMessage
        {
            get => Bundle.GetString();
            private set => Bundle.SetString(value);
        }
    }
}
