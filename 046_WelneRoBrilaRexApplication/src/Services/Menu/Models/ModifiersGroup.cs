/*
 * Groups modifiers under a name with an included flag and group constraints; the Modifiers list is
 * created empty on first read, so it is never null.
 */
using System;
using System.Collections.Generic;

using WelneRo.Framework.Core.Services.Menu;

namespace WelneRo.BrilaRex.Application.Services.Menu.Models
{
	[Serializable]
	public class ModifiersGroup
	{
		private IList<Modifier> _modifiers;
		public string Name { get; set; }

		public bool IsIncluded { get; set; }

		public IList<Modifier> Modifiers { get => _modifiers ?? (_modifiers = new List<Modifier>()); set => _modifiers = value; }
		public ModifiersGroupConstraints Constraints { get; set; }
	}
}
