/*
 * Builds the ingredients section of a product details screen as a LinearLayout that inflates its
 * own layout and exposes its child views as properties for outside code to fill or bind. The
 * constructor runs Init, which finds the header, the dietary highlights text, the customize button
 * and two containers. Init also sets up two lists: ingredients with IngredientRecyclerViewAdapter
 * and replacements with ReplacedIngredientsRecyclerViewAdapter. Each adapter is kept in a property
 * so callers can feed it items.
 */
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using WelneRo.Framework.Views;
using WelneRo.ZalnoRel.Presentation.ViewModels.ProductDetails;

namespace WelneRo.ZalnoRel.Droid.Views.ProductDetails.Ingredients
{
    public class IngredientsView : LinearLayout
    {
        public IngredientsView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            Init(context);
        }

        public TextView CustomizationHeaderTextView { get; set; }
        public TextView DietaryHighlightsTextView { get; set; }
        public RecyclerView IngredientsRecyclerView { get; private set; }
        public RecyclerView ReplacementsRecyclerView { get; private set; }
        public ViewGroup IngredientsContainer { get; private set; }
        public ViewGroup ReplacementsContainer { get; private set; }
        public Button CustomizeButton { get; private set; }
        public IngredientRecyclerViewAdapter IngredientsRecyclerAdapter { get; private set; }
        public ReplacedIngredientsRecyclerViewAdapter ReplacementsRecyclerAdapter { get; private set; }

        private void Init(Context context)
        {
            var inflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);
            // Inflating with this as root adds the layout's views as children of this
            // LinearLayout, which is why the FindViewById calls below can find them.
            inflater.Inflate(Resource.Layout.customize_ingredients_view, this);

            CustomizationHeaderTextView = FindViewById<TextView>(Resource.Id.ingredients_header);

            IngredientsRecyclerView = FindViewById<RecyclerView>(Resource.Id.ingredients_recyclerView);
            // Nested scrolling is turned off so an enclosing scroll container drives scrolling
            // rather than this list; the replacements list gets the same setting.
            IngredientsRecyclerView.NestedScrollingEnabled = false;
            IngredientsRecyclerView.SetLayoutManager(new LinearLayoutManager(Context));
            // The adapter takes the RecyclerView in its constructor and is also set on it with
            // SetAdapter. Each list needs its own layout manager and its own adapter.
            IngredientsRecyclerAdapter = new IngredientRecyclerViewAdapter(IngredientsRecyclerView);
            IngredientsRecyclerView.SetAdapter(IngredientsRecyclerAdapter);

            ReplacementsRecyclerView = FindViewById<RecyclerView>(Resource.Id.ingredient_replacement_recyclerView);
            ReplacementsRecyclerView.NestedScrollingEnabled = false;
            ReplacementsRecyclerView.SetLayoutManager(new LinearLayoutManager(Context));
            ReplacementsRecyclerAdapter = new ReplacedIngredientsRecyclerViewAdapter(ReplacementsRecyclerView);
            ReplacementsRecyclerView.SetAdapter(ReplacementsRecyclerAdapter);

            CustomizeButton = FindViewById<Button>(Resource.Id.ingredients_customize_button);
            IngredientsContainer = FindViewById<ViewGroup>(Resource.Id.ingredient_container);
            ReplacementsContainer = FindViewById<ViewGroup>(Resource.Id.ingredient_replacement_container);
            DietaryHighlightsTextView = FindViewById<TextView>(Resource.Id.ingredients_dietary_highlights); 
        }
    }
}
