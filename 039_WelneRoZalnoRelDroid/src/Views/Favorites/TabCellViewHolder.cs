/*
 * Shows one favorites tab cell, binding its title text view to the item's Title and the holder
 * itself, as an ISelectableItemView, to the item's IsSelected. SetIsSelected turns a selection
 * flag into three visible effects: the title color, whether the selected-state image is shown, and
 * the spoken content description of the whole cell.
 */
using Android.Content.Res;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content.Resources;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using WelneRo.ZalnoRel.Droid.Bindings;
using WelneRo.ZalnoRel.Droid.Views.Base;
using WelneRo.ZalnoRel.Presentation.ViewModels.Favorites.Items;
using WelneRo.ZalnoRel.Common.Resources;
using System;

namespace WelneRo.ZalnoRel.Droid.Views.Favorites
{
    public class TabCellViewHolder : RecyclerViewBindableItemViewHolder<object, FavoriteItemsSourceViewModel>, ISelectableItemView
    {
        private readonly TextView _titleTextView;
        private readonly ImageView _imageView;

        public TabCellViewHolder(View itemView) : base(itemView)
        {
            _titleTextView = itemView.FindViewById<TextView>(Resource.Id.TitleTextView);
            _imageView = itemView.FindViewById<ImageView>(Resource.Id.SelectedImageView);
        }

        public override void Bind(BindingSet<FavoriteItemsSourceViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(_titleTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.Title);

            bindingSet.Bind(this)
                .For(v => v.IsSelectedBinding())
                .To(vm => vm.IsSelected);
        }

        /// <summary>
        /// Selected cells use the selected-item color and show the image; unselected cells use the
        /// content-title color and set the image to Gone, so it takes no layout space. The
        /// description is rebuilt from the title text at call time: a selected cell titled "Stores"
        /// reads "Stores", a line break, then the selected hint. A later title change does not
        /// refresh it until this method runs again.
        /// </summary>
        public void SetIsSelected(bool isSelected)
        {
            var textColor = isSelected ? Resource.Color.pridetecColorSelectedItem : Resource.Color.pridetecColorContentTitle;
            Color color = new Color(ResourcesCompat.GetColor(ItemView.Context.Resources, textColor, null));
            _titleTextView.SetTextColor(color);
            _imageView.Visibility = isSelected ? ViewStates.Visible : ViewStates.Gone;

            ItemView.ContentDescription = _titleTextView.Text + (isSelected ? Environment.NewLine + Strings.Accessibility_Selected_Hint_Text : string.Empty);
        }
    }
}
