/*
 * Base for plain, ungrouped RecyclerView adapters. It uses the same alive check as the grouped
 * base, so section reloads reach FlexiMvvm only while the RecyclerView is alive.
 */
using System.Collections.Specialized;
using FlexiMvvm;
using FlexiMvvm.Collections;
using AndroidX.RecyclerView.Widget;

namespace WelneRo.Framework.Views
{
	public abstract class FrameworkRecyclerViewPlainAdapterBase : RecyclerViewObservablePlainAdapter
	{
		protected FrameworkRecyclerViewPlainAdapterBase(RecyclerView recyclerView)
			: base(recyclerView)
		{
		}

		protected override void ReloadSections(NotifyCollectionChangedEventArgs args)
		{
			if (RecyclerView.IsAlive())
				base.ReloadSections(args);
		}

		protected override void ReloadSection(int section, NotifyCollectionChangedEventArgs args)
		{
			// Single-section reloads are skipped under the same condition.
			if (RecyclerView.IsAlive())
				base.ReloadSection(section, args);
		}
	}
}
