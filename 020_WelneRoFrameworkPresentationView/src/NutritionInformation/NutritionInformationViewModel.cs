/*
 * Loads nutrition facts for a product and its child products and turns them into grouped rows, one
 * group per returned product. InitializeAsync runs the base initialization, hands this view model
 * to the interactor, then fetches the facts and rebuilds ProductsNutritionFacts from the answer.
 * Within each group a fixed set of well-known facts appears in a set order. A separator and any
 * remaining facts follow when some exist.
 */
using FlexiMvvm.Collections;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.Menu.NutritionInformation;
using WelneRo.Framework.Resources;
using WelneRo.Framework.Views;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace WelneRo.Framework.Presentation.Views.NutritionInformation
{
	public class NutritionInformationViewModel : LifecycleViewModelBase<NutritionInformationParameters>, IViewModelWithLoadingStatus
	{
		private readonly INutritionInformationInteractor _nutritionInformationInteractor;

		/// <summary>
		/// Each entry pairs a header holding the product name with a one-element list whose item
		/// wraps all fact rows for that product.
		/// </summary>
		public ObservableCollection<GroupingObservableCollection<NutritionInformationHeaderItemViewModel, NutritionInformationNutritionFactsItemViewModel>> ProductsNutritionFacts { get; } =
			new ObservableCollection<GroupingObservableCollection<NutritionInformationHeaderItemViewModel, NutritionInformationNutritionFactsItemViewModel>>();

		public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();
		

		public NutritionInformationViewModel(INutritionInformationInteractor nutritionInformationInteractor)
		{
			_nutritionInformationInteractor = nutritionInformationInteractor;
		}

		public Command NavigateBackCommand => CommandProvider.Get(NavigateBack);

		public override async Task InitializeAsync(NutritionInformationParameters parameters, bool recreated)
		{
			await base.InitializeAsync(parameters, recreated);

			// Done before the fetch so the interactor is already bound to this view model while
			// loading.
			_nutritionInformationInteractor.Initialize(this);

			// Child requests pass null as their own child list, so only one level of nesting is
			// requested. The query is deferred and runs when the interactor enumerates it.
			var childProductRequests = parameters.ChildProducts.Select(
				x => new GetNutritionInformationRequest(x.ProductId, x.SizeId, x.Modifiers, null));

			var nutritionInformation = await _nutritionInformationInteractor.GetNutritionInformationAsync(
				parameters.ProductId, parameters.SizeId, parameters.Modifiers, childProductRequests);

			// Runs after the fetch completes. The collection is cleared first, so a repeated call
			// replaces the groups rather than appending to them.
			UpdateProductsNutritionFacts(nutritionInformation);
		}

		/// <summary>
		/// For each product the rows are, in order: calories with serving size, total fat,
		/// saturated fat, trans fat, cholesterol, sodium, total carbohydrate, dietary fiber, total
		/// sugars, protein, then any other facts. Header rows mark main nutrients and subnutrition
		/// rows mark the ones nested under them.
		/// </summary>
		private void UpdateProductsNutritionFacts(System.Collections.Generic.IEnumerable<NutritionalInfo> nutritionalInfos)
		{
			ProductsNutritionFacts.Clear();

			foreach (var nutritionalInfo in nutritionalInfos)
			{
				var header = new NutritionInformationHeaderItemViewModel
				{
					ProductName = nutritionalInfo.Name
				};

				var items = new ObservableCollection<INutritionInformationNutritionFactItem>();

				// Keys are matched case-insensitively by lowering both sides with the invariant
				// culture. If two facts match, only the first is used. A missing calories or
				// serving-size fact becomes an empty string.
				var calories = nutritionalInfo.NutritionalFacts
												.FirstOrDefault(f => f.Key.ToLowerInvariant() == Strings.NutritionInformation_Calories_Key.ToLowerInvariant())?
												.Value ?? string.Empty;

				var servingSize = nutritionalInfo.NutritionalFacts
													.FirstOrDefault(f => f.Key.ToLowerInvariant() == Strings.NutritionInformation_ServingSize_Key.ToLowerInvariant())?
													.Value ?? string.Empty;

				items.Add(new NutritionInformationCaloriesItemViewModel
				{
					Calories = calories,
					ServingSize = servingSize
				});

				// From here on a missing fact still produces its row, with null size and unit and
				// a 0 percent, so every group shows the same fixed rows.
				var totalFat = nutritionalInfo.NutritionalFacts
												.FirstOrDefault(f => f.Key.ToLowerInvariant() == Strings.NutritionInformation_TotalFat_Key.ToLowerInvariant());

				items.Add(new NutritionInformationHeaderNutritionItemViewModel
				{
					Name = Strings.NutritionInformation_TotalFat_Text,
					Size = totalFat?.Value,
					Unit = totalFat?.Unit,
					Percent = totalFat?.Percentage ?? 0
				});

				var saturatedFat = nutritionalInfo.NutritionalFacts
													.FirstOrDefault(f => f.Key.ToLowerInvariant() == Strings.NutritionInformation_SaturatedFat_Key.ToLowerInvariant());

				items.Add(new NutritionInformationSubnutritionItemViewModel
				{
					Name = Strings.NutritionInformation_SaturatedFat_Text,
					Size = saturatedFat?.Value,
					Unit = saturatedFat?.Unit,
					Percent = saturatedFat?.Percentage ?? 0
				});

				var transFat = nutritionalInfo.NutritionalFacts
												.FirstOrDefault(f => f.Key.ToLowerInvariant() == Strings.NutritionInformation_TransFat_Key.ToLowerInvariant());

				// Trans fat and, further down, total sugars hide the percent column. The other
				// fixed rows show it even when it fell back to 0.
				items.Add(new NutritionInformationSubnutritionItemViewModel
				{
					Name = Strings.NutritionInformation_TransFat_Text,
					Size = transFat?.Value,
					Unit = transFat?.Unit,
					Percent = transFat?.Percentage ?? 0,
					IsPercentVisible = false
				});

				var cholesterol = nutritionalInfo.NutritionalFacts
													.FirstOrDefault(f => f.Key.ToLowerInvariant() == Strings.NutritionInformation_Cholesterol_Key.ToLowerInvariant());

				items.Add(new NutritionInformationHeaderNutritionItemViewModel
				{
					Name = Strings.NutritionInformation_Cholesterol_Text,
					Size = cholesterol?.Value,
					Unit = cholesterol?.Unit,
					Percent = cholesterol?.Percentage ?? 0
				});

				var sodium = nutritionalInfo.NutritionalFacts
												.FirstOrDefault(f => f.Key.ToLowerInvariant() == Strings.NutritionInformation_Sodium_Key.ToLowerInvariant());

				items.Add(new NutritionInformationHeaderNutritionItemViewModel
				{
					Name = Strings.NutritionInformation_Sodium_Text,
					Size = sodium?.Value,
					Unit = sodium?.Unit,
					Percent = sodium?.Percentage ?? 0
				});

				var totalCarbohydrate = nutritionalInfo.NutritionalFacts
														.FirstOrDefault(f => f.Key.ToLowerInvariant() == Strings.NutritionInformation_TotalCarbohydrate_Key.ToLowerInvariant());

				items.Add(new NutritionInformationHeaderNutritionItemViewModel
				{
					Name = Strings.NutritionInformation_TotalCarbohydrate_Text,
					Size = totalCarbohydrate?.Value,
					Unit = totalCarbohydrate?.Unit,
					Percent = totalCarbohydrate?.Percentage ?? 0
				});

				var dietaryFiber = nutritionalInfo.NutritionalFacts
												.FirstOrDefault(f => f.Key.ToLowerInvariant() == Strings.NutritionInformation_DietaryFiber_Key.ToLowerInvariant());

				items.Add(new NutritionInformationSubnutritionItemViewModel
				{
					Name = Strings.NutritionInformation_DietaryFiber_Text,
					Size = dietaryFiber?.Value,
					Unit = dietaryFiber?.Unit,
					Percent = dietaryFiber?.Percentage ?? 0
				});

				var totalSugars = nutritionalInfo.NutritionalFacts
													.FirstOrDefault(f => f.Key.ToLowerInvariant() == Strings.NutritionInformation_TotalSugars_Key.ToLowerInvariant());

				items.Add(new NutritionInformationSubnutritionItemViewModel
				{
					Name = Strings.NutritionInformation_TotalSugars_Text,
					Size = totalSugars?.Value,
					Unit = totalSugars?.Unit,
					Percent = totalSugars?.Percentage ?? 0,
					IsPercentVisible = false
				});

				var protein = nutritionalInfo.NutritionalFacts
												.FirstOrDefault(f => f.Key.ToLowerInvariant() == Strings.NutritionInformation_Protein_Key.ToLowerInvariant());

				items.Add(new NutritionInformationHeaderNutritionItemViewModel
				{
					Name = Strings.NutritionInformation_Protein_Text,
					Size = protein?.Value,
					Unit = protein?.Unit,
					Percent = protein?.Percentage ?? 0
				});

				// Keeps facts whose key matches none of the eleven fixed keys, compared the same
				// case-insensitive way. This list must name exactly the keys looked up above;
				// otherwise a fact would be shown twice or dropped.
				var otherFacts = nutritionalInfo.NutritionalFacts.Where(nutritionalFact => 
					nutritionalFact.Key.ToLowerInvariant() != Strings.NutritionInformation_Calories_Key.ToLowerInvariant() &&
					nutritionalFact.Key.ToLowerInvariant() != Strings.NutritionInformation_ServingSize_Key.ToLowerInvariant() &&
					nutritionalFact.Key.ToLowerInvariant() != Strings.NutritionInformation_TotalFat_Key.ToLowerInvariant() &&
					nutritionalFact.Key.ToLowerInvariant() != Strings.NutritionInformation_SaturatedFat_Key.ToLowerInvariant() &&
					nutritionalFact.Key.ToLowerInvariant() != Strings.NutritionInformation_TransFat_Key.ToLowerInvariant() &&
					nutritionalFact.Key.ToLowerInvariant() != Strings.NutritionInformation_Cholesterol_Key.ToLowerInvariant() &&
					nutritionalFact.Key.ToLowerInvariant() != Strings.NutritionInformation_Sodium_Key.ToLowerInvariant() &&
					nutritionalFact.Key.ToLowerInvariant() != Strings.NutritionInformation_TotalCarbohydrate_Key.ToLowerInvariant() &&
					nutritionalFact.Key.ToLowerInvariant() != Strings.NutritionInformation_DietaryFiber_Key.ToLowerInvariant() &&
					nutritionalFact.Key.ToLowerInvariant() != Strings.NutritionInformation_TotalSugars_Key.ToLowerInvariant() &&
					nutritionalFact.Key.ToLowerInvariant() != Strings.NutritionInformation_Protein_Key.ToLowerInvariant());

				// otherFacts is a deferred query, so Any and the loop below each re-run the filter
				// over NutritionalFacts. The separator is added only when at least one extra fact
				// exists.
				if (otherFacts.Any())
				{
					items.Add(new NutritionInformationSeparatorItemViewModel());
				}

				foreach (var nutritionalFact in otherFacts)
				{
					// Extra facts use their raw key as the displayed name, unlike the fixed rows,
					// whose names come from resource text.
					var nutritionItem = new NutritionInformationNutritionItemViewModel
					{
						Name = nutritionalFact.Key,
						Size = nutritionalFact.Value,
						Unit = nutritionalFact.Unit,
						Percent = nutritionalFact.Percentage ?? 0
					};

					items.Add(nutritionItem);
				}

				// Each group holds exactly one facts item that carries all the rows, not one item
				// per row.
				var collections = new System.Collections.Generic.List<NutritionInformationNutritionFactsItemViewModel>
				{
					new NutritionInformationNutritionFactsItemViewModel(items)
				};

				var groupingObservableCollection =
					new GroupingObservableCollection<NutritionInformationHeaderItemViewModel, NutritionInformationNutritionFactsItemViewModel>(header, collections);

				ProductsNutritionFacts.Add(groupingObservableCollection);
			}
		}

		/// <summary>
		/// Back navigation is left to the interactor, which holds this view model from
		/// InitializeAsync.
		/// </summary>
		private void NavigateBack()
		{
			_nutritionInformationInteractor.Back();
		}
	}
}
