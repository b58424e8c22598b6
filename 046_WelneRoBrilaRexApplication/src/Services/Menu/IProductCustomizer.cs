/*
 * Splits product customization into small interfaces: a base for matching and applying
 * customization info, an option add/remove contract, and two composites, Full and Quick, that add
 * modifier operations on top. Every member returns void and works on a
 * CurrentProductCustomizationInfo by string id.
 */
using WelneRo.BrilaRex.Application.Services.Menu.Models;

namespace WelneRo.BrilaRex.Application.Services.Menu
{
    public interface IProductCustomizer
    {
        void MatchCurrentProductCustomizationInfo(
            CurrentProductCustomizationInfo newInfo,
            CurrentProductCustomizationInfo previousInfo);

        void ApplyCustomization(CurrentProductCustomizationInfo productCustomizationInfo, string id);
    }

    public interface IProductOptionCustomizer
    {
        void AddOption(CurrentProductCustomizationInfo productCustomizationInfo, string id);
        void RemoveOption(CurrentProductCustomizationInfo productCustomizationInfo, string id);
    }

    /// <summary>
    /// Full adds size-aware modifier steps; ChangeModifierSize takes only the new id, while
    /// SwapModifier takes both the old and the new id.
    /// </summary>
    public interface IProductFullCustomizer : IProductCustomizer, IProductOptionCustomizer
    {
        void AddModifier(CurrentProductCustomizationInfo productCustomizationInfo, string id);
        void RemoveModifier(CurrentProductCustomizationInfo productCustomizationInfo, string id);
        void AddOrChangeModifierWithSize(CurrentProductCustomizationInfo productCustomizationInfo, string id);
        void RemoveModifierWithSize(CurrentProductCustomizationInfo productCustomizationInfo, string id);
        void ChangeModifierSize(CurrentProductCustomizationInfo productCustomizationInfo, string newId);
        void SwapModifier(CurrentProductCustomizationInfo productCustomizationInfo, string id, string newId);
    }

    /// <summary>
    /// Quick repeats three of Full's modifier signatures without the size steps; a class
    /// implementing both can satisfy each matching pair with one public method.
    /// </summary>
    public interface IProductQuickCustomizer : IProductCustomizer, IProductOptionCustomizer
    {
        void AddModifier(CurrentProductCustomizationInfo productCustomizationInfo, string id);
        void RemoveModifier(CurrentProductCustomizationInfo productCustomizationInfo, string id);
        void SwapModifier(CurrentProductCustomizationInfo productCustomizationInfo, string id, string newId);
    }
}
