/*
 * Defines one-way bindings that push view-model values onto a TextView. They set a hyperlink, a
 * plain Hint, a validity flag mapped to a text color, and a customization tag mapped to text,
 * visibility and a background drawable. Each method wraps the reference in a
 * TargetItemOneWayCustomBinding, and none of them reads values back from the view.
 */
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom;
using WelneRo.BrilaRex.Application.Services.Menu.Models;
using WelneRo.BrilaRex.Droid.Utils;
using WelneRo.BrilaRex.Presentation.ViewModels.Shared.Hyperlink;

namespace WelneRo.BrilaRex.Droid.Bindings
{
    /// <summary>
    /// Contains extensions for <see cref="TextView" /> binding definition.
    /// </summary>
    public static class TextViewBindingExtensions
    {
        /// <summary>
        /// Returns <see cref="Hyperlink" /> that allows to automatically
        /// set a <see cref="Hyperlink.Text" />.
        /// </summary>
        /// <param name="viewReference">The view reference.</param>
        /// <returns>A <see cref="Hyperlink" /> binding definition.</returns>
        public static TargetItemBinding<TextView, Hyperlink> SetHyperlinkBinding(
            this IItemReference<TextView> viewReference)
        {
            // The reported property name is the helper method name SetHyperlink, because no single
            // TextView property is set.
            return new TargetItemOneWayCustomBinding<TextView, Hyperlink>(
                itemReference: viewReference,
                setAction: (view, hyperlink) => view.SetHyperlink(hyperlink),
                propertyName: () => nameof(TextViewExtensions.SetHyperlink));
        }

        public static TargetItemBinding<TextView, string> AccessibilityHintBinding(
            this IItemReference<TextView> viewReference)
        {
            // Assigns Hint directly, unlike
            // AccessibilityBindingExtensions.AccessibilityHintBinding, which goes through
            // SetAccessibilityHint.
            return new TargetItemOneWayCustomBinding<TextView, string>(
                itemReference: viewReference,
                setAction: (view, hint) => view.Hint = hint,
                propertyName: () => nameof(TextView.Hint));
        }

        /// <summary>
        /// Gets binding definition for ValidColor property
        /// </summary>
        public static TargetItemBinding<TextView, bool> IsValidBinding(
            this IItemReference<TextView> viewReference)
        {
            return new TargetItemOneWayCustomBinding<TextView, bool>(
                itemReference: viewReference,
                setAction: (view, valid) =>
                {
                    // True picks CheckoutTextColor and false picks FieldRequired; the resource id
                    // is then resolved to a color through ResourcesHelper before it is applied.
                    int color = valid ? Resource.Color.CheckoutTextColor : Resource.Color.FieldRequired;
                    view.SetTextColor(ResourcesHelper.GetColor(color));
                },
                propertyName: () => "ValidColorBinding");
        }

        public static TargetItemBinding<TextView, CustomizationTag?> CustomizationTagBinding(
            this IItemReference<TextView> viewReference)
        {
            return new TargetItemOneWayCustomBinding<TextView, CustomizationTag?>(
                itemReference: viewReference,
                setAction: (view, tag) =>
                {
                    // Text is set before the branches, so a null tag clears the text as well as
                    // hiding the view.
                    view.Text = tag?.Name;
                    // The three known tags Added, Removed and Replaced are matched first by
                    // equality, and any other tag with a non-empty Name gets the chosen style. For
                    // example, a tag that is none of the three and has an empty Name ends up Gone
                    // with empty text.
                    if (tag == CustomizationTag.Added)
                    {
                        view.Visibility = Android.Views.ViewStates.Visible;
                        view.SetBackgroundResource(Resource.Drawable.tag_label_add);
                    }
                    else if (tag == CustomizationTag.Removed)
                    {
                        view.Visibility = Android.Views.ViewStates.Visible;
                        view.SetBackgroundResource(Resource.Drawable.tag_label_remove);
                    }
                    else if (tag == CustomizationTag.Replaced)
                    {
                        view.Visibility = Android.Views.ViewStates.Visible;
                        view.SetBackgroundResource(Resource.Drawable.tag_label_replace);
                    }
                    else if (tag is not null && !string.IsNullOrEmpty(tag.Name))
                    {
                        view.Visibility = Android.Views.ViewStates.Visible;
                        view.SetBackgroundResource(Resource.Drawable.tag_label_chosen);
                    }
                    else
                    {
                        // Gone rather than Invisible, so the hidden label takes no layout space;
                        // the background is left as it was last set.
                        view.Visibility = Android.Views.ViewStates.Gone;
                    }
                },
                propertyName: () => nameof(CustomizationTagBinding));
        }
    }
}
