/*
 * Base holder for a form field row: binds the view model's Key to this holder's Key property and
 * its Title to the title_text_view text, for any FieldItemViewModel subtype.
 */
using Android.Views;
using Android.Widget;
using WelneRo.Framework.Views;
using WelneRo.Mitenex.Ios.Bindings;
using WelneRo.Mitenex.Presentation.ViewModels.Shared.Fields;
using FlexiMvvm.Bindings;

namespace WelneRo.Mitenex.Droid.Views.Shared.Fields
{
    public class CustomFieldViewHolder<TViewModel> : ViewHolderBase<View, TViewModel>, ICustomFieldViewHolder
        where TViewModel : FieldItemViewModel
    {
        public CustomFieldViewHolder(View view)
            : base(view)
        {
            TitleTextView = view.FindViewById<TextView>(Resource.Id.title_text_view);
        }

        public string Key { get; set; }
        public override void Bind(BindingSet<TViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // Key is filled from the view model through this binding.
            bindingSet.Bind(this)
                      .For(v => v.KeyBinding())
                      .To(vm => vm.Key);

            bindingSet.Bind(TitleTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.Title);
        }

        /// <summary>
        /// Exposes the base holder's root view through the ICustomFieldViewHolder interface.
        /// </summary>
        View ICustomFieldViewHolder.View => base.View;

        private TextView TitleTextView { get; }
    }
}
