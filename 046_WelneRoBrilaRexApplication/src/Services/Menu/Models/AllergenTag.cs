/*
 * Defines a fixed set of allergen tags as Enumeration instances, each built from an integer id and
 * a name; the serialization constructor forwards to the base for deserialization.
 */
using System;
using System.Runtime.Serialization;

using WelneRo.Framework.Domain.Base;

namespace WelneRo.BrilaRex.Application.Services.Menu.Models
{
	[Serializable]
	public class AllergenTag : Enumeration
	{
		public AllergenTag(int id, string name) : base(id, name)
		{

		}

		protected AllergenTag(SerializationInfo serializationInfo, StreamingContext streamingContext) : base(serializationInfo, streamingContext)
		{

		}

		public static AllergenTag Vegetarian { get; } = new AllergenTag(1, "Vegetarian");
		public static AllergenTag Gluten { get; } = new AllergenTag(2, "GlutenSensitive");
	}
}
