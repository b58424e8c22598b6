/*
 * Mutable summary of a combo bundle with id, type, name, description, optional cost and image, all
 * settable.
 */
using System;
using WelneRo.Framework.Core.Services.Order.Models;

namespace WelneRo.Framework.Core.Services.ComboBundle {
    public class ComboBundleInfo {
        public string Id { get; set; }
        public ComboBundleType Type { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public double? Cost { get; set; }
        public string Image { get; set; }
    }
}
