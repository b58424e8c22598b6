namespace WelneRo.ZalnoRel.Presentation.ViewModels.AuthorizationType
{
    /// <summary>
    /// Picks which authorization options the authorization type screen lists.
    /// </summary>
    public enum AuthorizationTypeDisplayMode
    {
        /// <summary>
        /// Display authorization option for SignUp user.
        /// </summary>
        SignUp,
        /// <summary>
        /// Display authorization option for transfer a PridetecApp loyalty.
        /// </summary>
        Transfer
    }
}
