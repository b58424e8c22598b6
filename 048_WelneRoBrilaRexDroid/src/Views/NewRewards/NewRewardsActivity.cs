using Android.App;
using Android.OS;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Theme;
using WelneRo.BrilaRex.Droid.Views.Shared.NewFeaturesItems;
using WelneRo.BrilaRex.Presentation.ViewModels.NewItem;
using WelneRo.BrilaRex.Presentation.ViewModels.NewRewards;

namespace WelneRo.BrilaRex.Droid.Views.NewRewards
{
    /// <summary>
    /// Introduction of the rewards program shown on the first launch of a version: one item view
    /// per new reward, with Next and Skip both leaving for the next screen.
    /// </summary>
    [Activity]
    public class NewRewardsActivity : BindableAppCompatActivityBase<NewRewardsViewModel>
    {
        private LinearLayout ItemsContainer { get; set; }

        private Button NextButton { get; set; }

        private Button SkipButton { get; set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // The rewards theme is registered for this activity by the platform bootstrapper; it
            // has to be set before the views are inflated.
            if (ThemeManager.TryGetTheme(this, out var theme))
            {
                SetTheme(theme);
            }

            SetContentView(Resource.Layout.activity_new_rewards);

            ItemsContainer = FindViewById<LinearLayout>(Resource.Id.new_rewards_items_container);
            NextButton = FindViewById<Button>(Resource.Id.new_rewards_next_button);
            SkipButton = FindViewById<Button>(Resource.Id.new_rewards_skip_button);
        }

        public override void Bind(BindingSet<NewRewardsViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(ItemsContainer)
                .For(v => new TargetItemOneWayCustomBinding<LinearLayout, NewFeaturesItemsViewModel>(v, ShowItems, () => "NewRewardsItems"))
                .To(vm => vm.NewRewardsItems);

            bindingSet.Bind(NextButton)
                .For(v => v.ClickBinding())
                .To(vm => vm.NextCommand);

            bindingSet.Bind(SkipButton)
                .For(v => v.ClickBinding())
                .To(vm => vm.SkipCommand);
        }

        /// <summary>
        /// Replaces the shown items with one item view per reward; null (not loaded yet) shows none.
        /// </summary>
        private void ShowItems(LinearLayout container, NewFeaturesItemsViewModel items)
        {
            container.RemoveAllViews();

            if (items is null)
            {
                return;
            }

            foreach (var item in items.NewItems)
            {
                container.AddView(new NewFeatureItemView(this)
                {
                    HeaderText = item.Header,
                    DescriptionText = item.Description,
                    ItemName = item.ItemImage
                });
            }
        }
    }
}
