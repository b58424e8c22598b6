/*
 * Holds one row of the modifier list and keeps it in step with its item view model. The
 * constructor looks up the row's child views once. Bind then connects the image, the name and info
 * texts, and the check icon to the model. It also routes IsSelected into SetSelectedState, which
 * recolours the border and both texts.
 */
using System.Linq.Expressions;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content.Resources;
using FFImageLoading.Cross;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.ValueConverters;
using WelneRo.Framework.Presentation.Views.ValueConverters;
using WelneRo.Framework.Views;
using WelneRo.Mitenex.Droid;
using WelneRo.Mitenex.Droid.Bindings;
using WelneRo.Mitenex.Presentation.ViewModels.Menu.SelectModifier;

namespace WelneRo.Mitenex.Droid.Views.Menu.SelectModifier
{
    public class ModifierItemViewHolder : RecyclerViewBindableItemViewHolder<SelectModifierViewModel, ModifierItemViewModel>
    {
        public ModifierItemViewHolder(View itemView) : base(itemView)
        {
            // Child views are found once here and kept in the read-only properties below, so Bind
            // and SetSelectedState never search the row again.
            BorderView = itemView.FindViewById<View>(Resource.Id.borderView);
            ImageView = itemView.FindViewById<MvxCachedImageView>(Resource.Id.imageView);
            NameTextView = itemView.FindViewById<TextView>(Resource.Id.nameTextView);
            InfoTextView = itemView.FindViewById<TextView>(Resource.Id.infoTextView);
            SelectedImageView = itemView.FindViewById<ImageView>(Resource.Id.selectedImageView);
        }

        View BorderView { get; }
        MvxCachedImageView ImageView { get; }
        TextView NameTextView { get; }
        TextView InfoTextView { get; }
        ImageView SelectedImageView { get; }

        public void SetSelectedState(bool selected)
        {
            // For example, selected true gives main-coloured text and the selected border, while
            // false gives white text and the plain border.
            int colorResource = selected ? Resource.Color.main : Resource.Color.white;
            // ResourcesCompat.GetColor with a null theme reads the colour as an int from the row's
            // context resources.
            Color textColor = new(ResourcesCompat.GetColor(ItemView.Context.Resources, colorResource, null));

            BorderView.SetBackgroundResource(selected ? Resource.Drawable.content2_border_selected : Resource.Drawable.content2_border);
            NameTextView.SetTextColor(textColor);
            InfoTextView.SetTextColor(textColor);
        }

        public override void Bind(BindingSet<ModifierItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(ImageView)
                .For(v => v.ImagePathBinding())
                .To((ModifierItemViewModel vm) => vm.ImageUrl);

            // The same ImageUrl drives the image's visibility as well as the picture, through
            // VisibleGoneValueConverter.
            bindingSet.Bind(ImageView)
                .For(v => v.VisibilityBinding())
                .To((ModifierItemViewModel vm) => vm.ImageUrl)
                .WithConversion<VisibleGoneValueConverter>();

            bindingSet.Bind(NameTextView)
                .For(v => v.TextBinding())
                .To((ModifierItemViewModel vm) => vm.Name);

            bindingSet.Bind(InfoTextView)
                .For(v => v.TextBinding())
                .To((ModifierItemViewModel vm) => vm.Cost);

            bindingSet.Bind(InfoTextView)
                .For(v => v.TextBinding())
                .To((ModifierItemViewModel vm) => vm.Info);

            // Binding the holder itself means each IsSelected change calls SetSelectedState
            // through SetSelectedStateBinding.
            bindingSet.Bind(this)
                .For(v => v.SetSelectedStateBinding())
                .To((ModifierItemViewModel vm) => vm.IsSelected);

            // CheckmarkIconValueConverter turns IsSelected into the image resource shown as the
            // check mark.
            bindingSet.Bind(SelectedImageView)
                .For(v => v.SetImageResourceBinding())
                .To((ModifierItemViewModel vm) => vm.IsSelected)
                .WithConversion<CheckmarkIconValueConverter>();
        }
    }
}
