/*
 * Binds a submenu section header. The name text shows the header's Title, and the whole header's
 * visibility is the inverse of IsEmpty through InvertedVisibleGoneValueConverter, so the header
 * hides itself when its section is empty.
 */
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using FFImageLoading.Cross;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.ValueConverters;
using WelneRo.Framework.Presentation.Views;
using WelneRo.BrilaRex.Droid.Utils;
using WelneRo.BrilaRex.Presentation.ViewModels.Submenu;
using WelneRo.BrilaRex.Droid.Utils;

namespace WelneRo.BrilaRex.Droid.Views.Submenu
{
    public class SubmenuItemViewHolder : RecyclerViewBindableSectionHeaderFooterViewHolder<SubmenuViewModel, SubmenuItemViewModel>
    {
        #region Init

        public SubmenuItemViewHolder(View itemView) : base(itemView)
        {
            NameTextView = itemView.FindViewById<TextView>(Resource.Id.vSubmenuName);
        }

        #endregion

        #region Properties

        private TextView NameTextView { get; }
        #endregion

        #region Methods

        public override void Bind(BindingSet<SubmenuItemViewModel> bindingSet) {
            base.Bind(bindingSet);

            bindingSet.Bind(NameTextView)
                 .For(v => v.TextBinding())
                 .To(vm => vm.Title);

            // Bound on ItemView rather than a child view, so a hidden header takes up no space in
            // the grid.
            bindingSet.Bind(ItemView)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.IsEmpty)
                .WithConversion<InvertedVisibleGoneValueConverter>();
        }

        #endregion
    }
}
