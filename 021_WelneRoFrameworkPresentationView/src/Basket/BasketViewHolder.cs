/*
 * Shows a basket button with an item counter and keeps both in step with a BasketViewModel. The
 * constructor finds the two child views once. SetViewModel shows or hides the whole view depending
 * on whether a model is present, and Bind ties the button's click and accessibility text and the
 * counter's text and visibility to the model.
 */
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using WelneRo.Framework.Presentation;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Views;
using FlexiMvvm.ValueConverters;
using Resource = WelneRo.Framework.Presentation.Resource;
using Id = WelneRo.Framework.Presentation.Resource.Id;

namespace WelneRo.Framework.Presentation.Views.Basket
{
    public class BasketViewHolder : ViewHolderBase<View, BasketViewModel>
    {
        // Constructors

        public BasketViewHolder(View view) : base(view)
        {
            BasketButton = view.FindViewById<FrameworkImageButton>(Id.basket_basket_button);
            CounterTextView = view.FindViewById<TextView>(Id.basket_counter_text_view);
        }

        // Properties

        private FrameworkImageButton BasketButton
        {
            get;
            set;
        }

        private TextView CounterTextView
        {
            get;
            set;
        }

        // Methods

        public override void SetViewModel(BasketViewModel viewModel)
        {
            base.SetViewModel(viewModel);
            // A null model collapses the view with Gone, so it takes no layout space instead of
            // showing a button with nothing behind it.
            View.Visibility = viewModel == null ? ViewStates.Gone : ViewStates.Visible;
        }

        public override void Bind(BindingSet<BasketViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(BasketButton)
                .For(v => v.ClickBinding())
                .To(vm => vm.NavigateToBasketCommand);

			bindingSet.Bind(BasketButton)
				.For(v => v.SetAccessibilityBinding())
				.To(vm => vm.AccessibilityDecorator.BasketAccessibilityDescriptor);

            // The inverted converter turns IsEmpty true into Invisible, so an empty basket hides
            // the counter but keeps its space, and the button does not shift.
            bindingSet.Bind(CounterTextView)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.IsEmpty)
                .WithConversion(new InvertedVisibleInvisibleValueConverter());
                
            bindingSet.Bind(CounterTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.ItemCount);
        }
    }
}
