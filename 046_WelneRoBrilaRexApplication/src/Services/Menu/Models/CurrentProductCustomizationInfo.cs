/*
 * Holds the customization state of the product being viewed and derives the list of changed
 * modifiers from it. That list feeds the cost and calorie sums and the added, removed, replaced
 * and extra filters. Which modifiers count as changed depends on CustomizationMode, and options
 * join the list only when requested.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using WelneRo.BrilaRex.Application.Services.Menu.Models;

namespace WelneRo.BrilaRex.Application.Services.Menu.Models
{
	[Serializable]
	public class CurrentProductCustomizationInfo
	{
		private IList<ModifiersGroup> _availableModifiers;

		private IList<Modifier> _options;

		public CustomizationMode CustomizationMode { get; set; }

		public ModifiersGroup IncludedModifiers { get; set; }

		/// <summary>
		/// Reading either list creates and stores an empty list if none is set, so it never returns
		/// null, even after null is assigned.
		/// </summary>
		public IList<ModifiersGroup> AvailableModifiers { get => _availableModifiers ?? (_availableModifiers = new List<ModifiersGroup>()); set => _availableModifiers = value; }

		public IList<Modifier> Options { get => _options ?? (_options = new List<Modifier>()); set => _options = value; }
		
		public bool HasModifiers => IncludedModifiers?.Modifiers?.Any() == true || AvailableModifiers.Any();

		public double GetCost()
		{
			// Missing costs count as 0, and options are included, so a changed modifier costing
			// 1.5 plus an option costing 0.5 gives 2.0.
			return GetCustomizedModifiers().Sum(m => m.Cost ?? 0);
		}

		public double GetCalories()
		{
			return GetCustomizedModifiers().Sum(m => m.Calories ?? 0);
		}

		public IList<Modifier> GetCustomizedModifiers(bool includeOptions = true)
		{
			IList<Modifier> customizedModifiers;

			switch (CustomizationMode)
			{
				case CustomizationMode.Full:
					// Full mode keeps only the included modifiers flagged IsChanged; a null group
					// or list yields an empty list.
					customizedModifiers = IncludedModifiers?.Modifiers?.Where(m => m.IsChanged)?.ToList() ?? Enumerable.Empty<Modifier>().ToList();
					break;

				case CustomizationMode.Quick:
					// Quick mode takes every included modifier, changed or not, plus the changed
					// ones from all available groups; Union drops repeats by reference, since
					// Modifier does not override equality.
					customizedModifiers = (IncludedModifiers?.Modifiers ?? Enumerable.Empty<Modifier>()).Union(AvailableModifiers.SelectMany(m => m.Modifiers).Where(m => m.IsChanged)).ToList();
					break;

				default:
					customizedModifiers = new List<Modifier>();
					break;
			}

			if (includeOptions)
			{
				// The option with id MG_PICKLE-CHOICE does not use its IsChanged flag; instead,
				// its child whose CustomizationActionKind equals the option's own is added.
				var selectedOptions = Options.Where(o => o.IsChanged && o.Id != "MG_PICKLE-CHOICE");
				var picklesOption = Options.FirstOrDefault(o => o.Id == "MG_PICKLE-CHOICE");

				if (picklesOption != null)
				{
					var selectedPicklesOption = picklesOption.Modifiers.FirstOrDefault(m => m.CustomizationActionKind == picklesOption.CustomizationActionKind);
					if (selectedPicklesOption != null)
					{
						selectedOptions = selectedOptions.Append(selectedPicklesOption);
					}
				}

				customizedModifiers = customizedModifiers.Union(selectedOptions).ToList();
			}


			return customizedModifiers;
		}

		public IReadOnlyCollection<Modifier> GetAddedModifiers()
		{
			// These filters pass false, so options never appear in the added, removed, replaced or
			// extra lists.
			return GetCustomizedModifiers(false).Where(modifier => modifier.IsAddedModifier()).ToList();
		}

		public IReadOnlyCollection<Modifier> GetRemovedModifiers()
		{
			return GetCustomizedModifiers(false).Where(modifier => modifier.IsRemovedModifier()).ToList();
		}

		public IReadOnlyCollection<Modifier> GetReplacedModifiers()
		{
			return GetCustomizedModifiers(false).Where(modifier => modifier.IsReplacedModifier()).ToList();
		}

		public IReadOnlyCollection<Modifier> GetExtraModifiers()
		{
			return GetCustomizedModifiers(false).Where(modifier => modifier.IsExtraModifier()).ToList();
		}

		public IReadOnlyCollection<Modifier> GetSelectedOptions()
		{
			return Options.ToList();
		}
	}
}
