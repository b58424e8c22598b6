/*
 * Bottom sheet callback that stops a sheet from being dragged: whenever its behavior reports the
 * dragging state, the state is forced back to expanded.
 */
using Android.Views;
using Google.Android.Material.BottomSheet;

namespace WelneRo.ZalnoRel.Droid.Shared.Dialogs
{
    public class DragDisablingBottomSheetCallback : BottomSheetBehavior.BottomSheetCallback
    {
        private readonly BottomSheetBehavior _bottomSheetBehavior;
        public DragDisablingBottomSheetCallback(BottomSheetBehavior bottomSheetBehavior)
        {
            _bottomSheetBehavior = bottomSheetBehavior;
        }

        /// <summary>
        /// Slide offsets are ignored; only state changes matter here.
        /// </summary>
        public override void OnSlide(View bottomSheet, float slideOffset)
        {
        }

        public override void OnStateChanged(View p0, int newState)
        {
            if (newState == BottomSheetBehavior.StateDragging)
            {
                // This sets the state on the behavior being watched, so the sheet snaps back open.
                _bottomSheetBehavior.State = BottomSheetBehavior.StateExpanded;
            }
        }
    }
}
