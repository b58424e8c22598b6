/*
 * Carries the picker's answer back to the opening screen. It holds the option type and combo slot
 * id copied from the parameters, so that screen can tell which slot the answer is for, plus the
 * chosen option id. The parameterless constructor leaves all three unset.
 */
using FlexiMvvm.ViewModels;

namespace WelneRo.Mitenex.Presentation.ViewModels.Menu.SelectModifier
{
    public class SelectModifierResult : Result
    {
        public SelectModifierResult()
        {
        }

        public SelectModifierResult(ModifierType modifierType, string comboBundleMenuItemId, string selectedModifierId)
        {
            ModifierType = modifierType;
            ComboBundleMenuItemId = comboBundleMenuItemId;
            SelectedModifierId = selectedModifierId;
        }

        public ModifierType ModifierType
        {
            // An unset result reads as ModifierType.Modifier here and as null for both id
            // properties.
            get => Bundle.GetEnum(ModifierType.Modifier, nameof(ModifierType));
            private set => Bundle.SetEnum(value, nameof(ModifierType));
        }

        public string ComboBundleMenuItemId
        {
            get => Bundle.GetString(null, nameof(ComboBundleMenuItemId));
            private set => Bundle.SetString(value, nameof(ComboBundleMenuItemId));
        }

        public string SelectedModifierId
        {
            get => Bundle.GetString(null, nameof(SelectedModifierId));
            private set => Bundle.SetString(value, nameof(SelectedModifierId));
        }
    }
}
