/*
 * Defines display tags for customized modifiers, where None has an empty name and the others take
 * their text from resource strings. A comparer orders the tags by a fixed rank.
 */
using WelneRo.BrilaRex.Common.Resources;

namespace WelneRo.BrilaRex.Application.Services.Menu.Models
{
	public class CustomizationTag
	{
		public CustomizationTag(string name)
		{
			Name = name;
		}

		public string Name { get; private set; }

		public static CustomizationTag None { get; } = new CustomizationTag(string.Empty);
		public static CustomizationTag Added { get; } = new CustomizationTag(Strings.ProductCustomization_Added_Tag_Text);
		public static CustomizationTag Replaced { get; } = new CustomizationTag(Strings.ProductCustomization_Replaced_Tag_Text);
		public static CustomizationTag Removed { get; } = new CustomizationTag(Strings.ProductCustomization_Removed_Tag_Text);
	}

	public class CustomizationTagComparer : System.Collections.Generic.Comparer<CustomizationTag>
	{
		private readonly CustomizationTag[] _orderedTags =
		{
			null,
			CustomizationTag.None,
			CustomizationTag.Removed,
			CustomizationTag.Replaced,
			CustomizationTag.Added
		};

		public override int Compare(CustomizationTag x, CustomizationTag y)
		{
			return GetKey(x).CompareTo(GetKey(y));
		}

		private int GetKey(CustomizationTag tag)
		{
			// The rank is the tag's position in _orderedTags, matched by reference. Null sorts
			// first, then None, Removed, Replaced and Added. Any other instance, even one with an
			// equal name, ranks 5 and sorts last.
			var index = System.Array.IndexOf(_orderedTags, tag);

			if (index != -1)
			{
				return index;
			}

			return _orderedTags.Length;
		}
	}
}
