/*
 * Represents one menu modifier with its cost, calories, customization flags and child modifiers. A
 * modifier can act as an aggregate that takes on the identity and data of one of its children. The
 * child lists are created lazily, so they are never null when read.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using WelneRo.Framework.Core.Services.Menu;

namespace WelneRo.BrilaRex.Application.Services.Menu.Models
{
	[Serializable]
	public class Modifier
	{
		private IList<Modifier> _modifiers;
		private IList<ModifiersGroup> _modifierGroups;

		public Modifier(string id)
		{
			Id = id;
		}

		public string Id { get; set; }

		public string Name { get; set; }

		public string Description { get; set; }

		public double? Calories { get; set; }

		public double? Cost { get; set; }

		public string Image { get; set; }

		public bool IsChanged { get; set; }

		public string SelectedChildModifierId { get; set; }

		public IList<Modifier> Modifiers { get => _modifiers ?? (_modifiers = new List<Modifier>()); set => _modifiers = value; }

		public IList<ModifiersGroup> ConditionalModifierGroups { get => _modifierGroups ?? (_modifierGroups = new List<ModifiersGroup>()); set => _modifierGroups = value; }
		
		public ModifiersConstraints Constraints { get; set; }

		public CustomizationActionKind CustomizationActionKind { get; set; }

		public bool HasId(string id)
		{
			// Matches case-insensitively against this modifier's own Id or the Id of any direct
			// child, but not deeper descendants.
			return string.Equals(id, Id, StringComparison.OrdinalIgnoreCase) || Modifiers.Any(m => string.Equals(id, m.Id, StringComparison.OrdinalIgnoreCase));
		}

		public string DefaultChildId { get; set; }

		public void UpdateAggregatingModifier(string id)
		{
			var newAggregatingModifier = Modifiers.FirstOrDefault(m => string.Equals(id, m.Id, StringComparison.OrdinalIgnoreCase));

			if (newAggregatingModifier == null)
			{
				return;
			}

			// Copies the matching child's fields over this modifier; an unknown id leaves
			// everything unchanged. Modifiers, SelectedChildModifierId and DefaultChildId are
			// kept, so HasId still finds the other children. ConditionalModifierGroups becomes the
			// child's list by reference.
			Id = newAggregatingModifier.Id;
			Name = newAggregatingModifier.Name;
			Description = newAggregatingModifier.Description;
			Cost = newAggregatingModifier.Cost;
			Calories = newAggregatingModifier.Calories;
			Image = newAggregatingModifier.Image;
			IsChanged = newAggregatingModifier.IsChanged;
			Constraints = newAggregatingModifier.Constraints;
			CustomizationActionKind = newAggregatingModifier.CustomizationActionKind;
			ConditionalModifierGroups = newAggregatingModifier.ConditionalModifierGroups;
		}
	}
}
