/*
 * Enumeration of two combo bundle menu item kinds, each pairing an integer id with a lowercase
 * name.
 */
using System;
using WelneRo.Framework.Domain.Base;

namespace WelneRo.Framework.Core.Services.ComboBundle
{
    [Serializable]
    public class ComboBundleMenuItemType : Enumeration
    {
        public ComboBundleMenuItemType(int id, string name) : base(id, name)
        {
        }

        /// <summary>
        /// Getter-only static properties are initialized once, so every caller shares the same
        /// Category and Product instances.
        /// </summary>
        public static ComboBundleMenuItemType Category { get; }= new ComboBundleMenuItemType(1, "category");
        
        public static ComboBundleMenuItemType Product { get; }= new ComboBundleMenuItemType(2, "product");
    }
}
