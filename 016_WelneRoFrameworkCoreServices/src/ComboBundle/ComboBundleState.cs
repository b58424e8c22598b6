/*
 * Holds the current bundle; UpdateBundle swaps in a whole new ComboBundle instead of editing the
 * existing one.
 */
namespace WelneRo.Framework.Core.Services.ComboBundle {
    public class ComboBundleState {
        public ComboBundleState (ComboBundle bundle) {
            this.Bundle = bundle;
        }

        public ComboBundle Bundle { get; private set; }

        public void UpdateBundle(ComboBundle bundle) {
            this.Bundle = bundle;
        }
    }
}
