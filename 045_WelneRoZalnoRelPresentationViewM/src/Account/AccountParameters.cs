/*
 * Empty parameter type that marks navigation to the account screen.
 */
using FlexiMvvm.ViewModels;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Account
{
    public class AccountParameters : Parameters
    {
        #region Constructors

        public AccountParameters()
        {}

        #endregion
    }
}
