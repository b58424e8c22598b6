/*
 * Serializable minimum and maximum selection counts, both zero until set.
 */
using System;

namespace WelneRo.Framework.Core.Services.Menu
{
    [Serializable]
    public class ModifiersGroupConstraints
    {
        public int MinSelects { get; set; }
        public int MaxSelects { get; set; }
    }
}
