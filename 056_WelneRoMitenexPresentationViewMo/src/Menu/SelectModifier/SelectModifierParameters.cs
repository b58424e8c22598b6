/*
 * Packs what the modifier picker needs into the parameters bundle: the option type, the combo
 * slot's menu item id, the title, the options and the currently selected id. Single values are
 * stored as strings or an enum. The options list is serialized to JSON and deserialized again on
 * every read of Modifiers. The picker reads these values during initialization and copies the type
 * and slot id into its result.
 */
using System.Collections.Generic;
using System.Linq;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.Menu;
using WelneRo.Framework.Serialization;

namespace WelneRo.Mitenex.Presentation.ViewModels.Menu.SelectModifier
{
    /// <summary>
    /// The combo slot whose option is picked, whether the options are modifiers or products, the
    /// picker's title, its options (kept in the bundle as JSON) and the option selected now.
    /// </summary>
    public class SelectModifierParameters : Parameters
    {
        public SelectModifierParameters(ModifierType modifierType, string comboBundleMenuItemId, string title, IEnumerable<Modifier> modifiers, string selectedModifierId)
        {
            ModifierType = modifierType;
            ComboBundleMenuItemId = comboBundleMenuItemId;
            Title = title;
            // ToList takes a snapshot of the sequence now; a null sequence stays null, and the
            // getter turns a null list into an empty one.
            Modifiers = modifiers?.ToList();
            SelectedModifierId = selectedModifierId;
        }

        public ModifierType ModifierType
        {
            // A bundle without this key reads as ModifierType.Modifier.
            get => Bundle.GetEnum(ModifierType.Modifier, nameof(ModifierType));
            private set => Bundle.SetEnum(value, nameof(ModifierType));
        }

        public string ComboBundleMenuItemId
        {
            get => Bundle.GetString(null, nameof(ComboBundleMenuItemId));
            private set => Bundle.SetString(value, nameof(ComboBundleMenuItemId));
        }

        public string Title
        {
            get => Bundle.GetString(null, nameof(Title));
            private set => Bundle.SetString(value, nameof(Title));
        }

        public IReadOnlyCollection<Modifier> Modifiers
        {
            // Each read builds a new list, so changes to a returned list are never written back to
            // the bundle.
            get => FrameworkJsonSerializer.Deserialize<List<Modifier>>(Bundle.GetString(null, nameof(Modifiers))) ?? new List<Modifier>();
            private set => Bundle.SetString(FrameworkJsonSerializer.Serialize(value), nameof(Modifiers));
        }

        public string SelectedModifierId
        {
            get => Bundle.GetString(null, nameof(SelectedModifierId));
            private set => Bundle.SetString(value, nameof(SelectedModifierId));
        }
    }
}
