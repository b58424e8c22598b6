/*
 * Base for grouped RecyclerView adapters. It passes section reloads on to the FlexiMvvm adapter
 * only while its RecyclerView is still alive.
 */
using System.Collections.Specialized;
using FlexiMvvm;
using FlexiMvvm.Collections;
using AndroidX.RecyclerView.Widget;

namespace WelneRo.Framework.Views
{
	public abstract class FrameworkRecyclerViewGroupedAdapterBase : RecyclerViewObservableGroupedAdapter
	{
		protected FrameworkRecyclerViewGroupedAdapterBase(RecyclerView recyclerView)
			: base(recyclerView)
		{
		}

		protected override void ReloadSections(NotifyCollectionChangedEventArgs args)
		{
			// When IsAlive is false, the change is ignored and nothing is reloaded for this
			// RecyclerView.
			if (RecyclerView.IsAlive())
				base.ReloadSections(args);
		}

		protected override void ReloadSection(int section, NotifyCollectionChangedEventArgs args)
		{
			if (RecyclerView.IsAlive())
				base.ReloadSection(section, args);
		}
	}
}
