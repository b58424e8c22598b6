/*
 * Supplies the suggested-sell test group name as a string.
 */
namespace WelneRo.Framework.Analytics
{
    public interface ISuggestedSellTestGroupProvider
    {
        string GetSuggestedSellTestGroup();
    }
}
