/*
 * Keeps the in-memory combo bundle state and the id of the item being edited.
 * SetComboBundleStateAsync stores the state and publishes it to ComboBundleChanged. GetCurrentItem
 * resolves the current item from the stored bundle. The Task-returning methods complete
 * synchronously.
 */
using System;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.ComboBundle
{
    /// <inheritdoc />
    public class ComboBundleContainer : IComboBundleContainer
    {
        #region Exposed State

        /// <inheritdoc />
        public IObservable<ComboBundleState> ComboBundleChanged => _comboBundleSubject.AsObservable();

        /// <inheritdoc />
        public string CurrentItemId { get; private set; }

        #endregion

        #region Subjects

        /// <summary>
        /// A replay buffer of one means a new subscriber immediately receives the last published
        /// state.
        /// </summary>
        private readonly ISubject<ComboBundleState> _comboBundleSubject = new ReplaySubject<ComboBundleState>(1);

        #endregion

        #region Properties

        /// <summary>
        /// Combo bundle state.
        /// </summary>
        private ComboBundleState BundleState { get; set; }

        #endregion

        #region IComboBundleContainer Implementation

        /// <inheritdoc />
        public Task<ComboBundleState> GetComboBundleStateAsync()
        {
            return Task.FromResult(BundleState);
        }

        /// <inheritdoc />
        public Task SetComboBundleStateAsync(ComboBundleState comboBundleState)
        {
            BundleState = comboBundleState;
            _comboBundleSubject.OnNext(comboBundleState);

            return Task.CompletedTask;
        }

        #endregion

        #region Public Methods

        /// <inheritdoc />
        public void UpdateCurrentItem(string currentItemId)
        {
            // Null, empty or whitespace ids are rejected, so this method never sets CurrentItemId
            // to such a value. Until it is first called, CurrentItemId is null.
            if (string.IsNullOrWhiteSpace(currentItemId))
            {
                throw new ArgumentException("Current item id can't be empty.");
            }

            CurrentItemId = currentItemId;
        }

        /// <inheritdoc />
        public ComboBundleItem GetCurrentItem()
        {
            ComboBundleItem result = null;

            var bundle = BundleState?.Bundle;
            if (bundle != null)
            {
                result = bundle.Items.FirstOrDefault(item => item.Id == CurrentItemId);
                // If no item has the current id, for example before UpdateCurrentItem is called,
                // the first item that already has a selection is used. The result is null when no
                // item qualifies or when no bundle is stored.
                if (result == null)
                {
                    result = bundle.Items.FirstOrDefault(x => x.SelectedItem != null);
                }
            }

            return result;
        }
        #endregion
    }
}
