/*
 * Renders a nutrition facts panel as a LinearLayout that inflates its own layout, keeps its text
 * views and item list private, and is filled only through SetData. The constructor runs Init,
 * which finds the views and attaches a NutritionFactsRecyclerViewAdapter to the list, so SetData
 * can rely on them being present. SetData copies the list items and every text field from a
 * NutritionalFacts object and shows or hides the whole panel based on its Hidden flag.
 */
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content;
using AndroidX.RecyclerView.Widget;
using WelneRo.Framework.Views;
using WelneRo.ZalnoRel.Application.Domain.NutritionFacts;
using Resource = WelneRo.ZalnoRel.Droid.Resource;

namespace WelneRo.ZalnoRel.Droid.Views.ProductDetails.NutritionFacts
{
    public class NutritionFactsView : LinearLayout
    {
        
        private TextView TitleTextView { get; set; }
        private TextView SubTitleTextView { get; set; }
        private TextView CaloriesTextView { get; set; }
        private TextView PerSizeTextView { get; set; }
        private TextView DailyValueTextView { get; set; }
        private TextView DescriptionTextView { get; set; }
        private RecyclerView ItemsRecyclerView { get; set; }
        private TextView NoteSignView { get; set; }

        private NutritionFactsRecyclerViewAdapter _itemsRecyclerAdapter;

        public NutritionFactsView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            Init(context);
        }

        private void Init(Context context)
        {
            var inflater = (LayoutInflater) context.GetSystemService(Context.LayoutInflaterService);

            inflater.Inflate(Resource.Layout.nutrition_facts_view, this);

            TitleTextView = FindViewById<TextView>(Resource.Id.nutrition_facts_title);
            SubTitleTextView = FindViewById<TextView>(Resource.Id.nutrition_facts_sub_title);
            CaloriesTextView = FindViewById<TextView>(Resource.Id.nutrition_facts_calories);
             PerSizeTextView = FindViewById<TextView>(Resource.Id.how_much_per_size);
            DailyValueTextView = FindViewById<TextView>(Resource.Id.how_much_per_unit);
             DescriptionTextView = FindViewById<TextView>(Resource.Id.nutrition_facts_description);
            NoteSignView = FindViewById<TextView>(Resource.Id.nutrition_facts_title_note_sign);
            ItemsRecyclerView = FindViewById<RecyclerView>(Resource.Id.nutrition_facts_recycler_view);
            // Nested scrolling is turned off so an enclosing scroll container drives scrolling
            // rather than this list.
            ItemsRecyclerView.NestedScrollingEnabled = false;
            ItemsRecyclerView.SetLayoutManager(new LinearLayoutManager(Context));
            _itemsRecyclerAdapter = new NutritionFactsRecyclerViewAdapter(ItemsRecyclerView);
            ItemsRecyclerView.SetAdapter(_itemsRecyclerAdapter);
        }

        public void SetData(NutritionalFacts viewModel)
        {
            // A null argument leaves the panel as it was, including its visibility and its earlier
            // text and items.
            if (viewModel == null)
                return;

            // Setting Items hands the rows to the adapter, which picks a plain, hierarchical or
            // child cell for each one.
            _itemsRecyclerAdapter.Items = viewModel.Items;
            
            TitleTextView.Text = viewModel.Title;
            SubTitleTextView.Text = viewModel.SubTitle;
            DescriptionTextView.Text = viewModel.Description;
            CaloriesTextView.Text = viewModel.CaloriesTotal;
            PerSizeTextView.Text = viewModel.PerSize;
            DailyValueTextView.Text = viewModel.DailyValue;
            NoteSignView.Text = viewModel.NoteSign;

            // Gone, unlike Invisible, also removes the panel from layout, so Hidden set to true
            // leaves no empty space.
            Visibility = viewModel.Hidden ? ViewStates.Gone : ViewStates.Visible;
        }
    }
}
