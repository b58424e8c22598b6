/*
 * Scroll listener that keeps a running vertical offset from the dy deltas. It reports each scroll
 * as reaching the top, moving down or moving up through three optional callbacks.
 */
using System;
using AndroidX.RecyclerView.Widget;

namespace WelneRo.ZalnoRel.Droid.Views.Base
{
    public class RecyclerViewScrollListener : RecyclerView.OnScrollListener
    {
        /// <summary>
        /// Starts at 0 and holds the sum of every dy received, so it stays accurate only if every
        /// scroll event since the top reaches this listener.
        /// </summary>
        private int _offsetY;

        public Action ScrollReachesTopAction { get; set; }

        public Action ScrollDownAction { get; set; }

        public Action ScrollUpAction { get; set; }

        public override void OnScrolled(RecyclerView recyclerView, int dx, int dy)
        {
            base.OnScrolled(recyclerView, dx, dy);

            _offsetY += dy;

            // e.g. dy of 30 then 20 gives an offset of 50 and the down action. A following dy of
            // -50 brings it to 0 and the top action. A dy of -10 from 50 gives the up action, and
            // so does a dy of 0 above the top.
            if (_offsetY <= 0)
            {
                ScrollReachesTopAction?.Invoke();
            }
            else if (dy > 0)
            {
                ScrollDownAction?.Invoke();
            }
            else
            {
                ScrollUpAction?.Invoke();
            }
        }
    }
}
