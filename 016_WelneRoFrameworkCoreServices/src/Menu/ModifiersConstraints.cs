/*
 * Serializable minimum and maximum choice counts, both zero until set.
 */
using System;

namespace WelneRo.Framework.Core.Services.Menu
{
    [Serializable]
    public class ModifiersConstraints
    {
        public int MinChoices { get; set; }
        public int MaxChoices { get; set; }
    }
}
