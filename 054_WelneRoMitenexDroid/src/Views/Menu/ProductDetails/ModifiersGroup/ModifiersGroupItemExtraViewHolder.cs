/*
 * Binds one selectable extra in a modifier group: the constructor looks up the title and
 * additional-info text views, and Bind sets their text from Title and AdditionInfo. IsSelected
 * drives the row's fill color and both text colors, so toggling selection restyles the whole row
 * at once.
 */
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.ValueConverters;
using WelneRo.Framework.Views;
using WelneRo.Mitenex.Droid.Bindings;
using WelneRo.Mitenex.Droid.ValueConverters;
using WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.ModifiersGroup;
using View = Android.Views.View;

namespace WelneRo.Mitenex.Droid.Views.Menu.ProductDetails.ModifiersGroup
{
    public class ModifiersGroupItemExtraViewHolder : ViewHolderBase<View, ModifiersGroupItemExtraViewModel>
    {
        public ModifiersGroupItemExtraViewHolder(View view)
            : base(view)
        {
            TitleTextView = view.FindViewById<TextView>(Resource.Id.title_text_view);
            AdditionInfoTextView = view.FindViewById<TextView>(Resource.Id.addition_info_text_view);
        }

        private TextView TitleTextView { get; }

        private TextView AdditionInfoTextView { get; }

        public override void Bind(BindingSet<ModifiersGroupItemExtraViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // Selection sets the fill color of the row's drawable through the background
            // converter. The text colors below take the same IsSelected through a separate
            // text-color converter.
            bindingSet
                .Bind(View)
                .For(v => v.SetDrawableSolidColorBinding())
                .To(vm => vm.IsSelected)
                .WithConversion<ModifierExtraBackgroundColorValueConverter>();

            bindingSet
                .Bind(TitleTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.Title);

            bindingSet
                .Bind(TitleTextView)
                .For(v => v.SetTextColorBinding())
                .To(vm => vm.IsSelected)
                .WithConversion<ModifierExtraTextColorValueConverter>();

            bindingSet
                .Bind(AdditionInfoTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.AdditionInfo);

            // The additional info uses the same converter as the title, so both lines always have
            // the same color for a given selection state.
            bindingSet
                .Bind(AdditionInfoTextView)
                .For(v => v.SetTextColorBinding())
                .To(vm => vm.IsSelected)
                .WithConversion<ModifierExtraTextColorValueConverter>();
        }
    }
}
