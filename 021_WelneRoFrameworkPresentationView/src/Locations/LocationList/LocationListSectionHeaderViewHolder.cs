/*
 * Shows a section header of the location list: a title bound to the group's Title and an image
 * chosen for each group. The binding set handles the title. The Bind(group) override sets the
 * image on each bind and hides the ImageView when no image is picked.
 */
namespace WelneRo.Framework.Presentation.Views.Locations.LocationList
{
    using Android.Views;
    using Android.Widget;
    using FlexiMvvm.Bindings;
    using FlexiMvvm.Collections;
    using static WelneRo.Framework.Presentation.Resource;

    /// <summary>
    /// View holder for location list section header.
    /// </summary>
    public class LocationListSectionHeaderViewHolder : RecyclerViewBindableSectionHeaderFooterViewHolder<object, LocationListGroup>
    {
        public LocationListSectionHeaderViewHolder(View itemView)
            : base(itemView)
        {
            TitleTextView = itemView.FindViewById<TextView>(Id.location_list_section_header_title_text_view);
            ImageView = itemView.FindViewById<ImageView>(Id.location_list_section_header_image_view);
        }

        private TextView TitleTextView { get; set; }

        private ImageView ImageView { get; set; }

        public override void Bind(BindingSet<LocationListGroup> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet
                .Bind(TitleTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.Title);
        }

        /// <summary>
        /// Runs on every bind, so a recycled header never keeps the image or visibility of a
        /// previous group.
        /// </summary>
        public override void Bind(LocationListGroup group)
        {
            base.Bind(group);

            var imageResource = GetImageResource(group);
            ImageView.SetImageResource(imageResource);
            // Resource id 0 means no image. For example, GetImageResource returning 0 sets the
            // view to Gone, which frees its space.
            ImageView.Visibility = imageResource == 0 ? ViewStates.Gone : ViewStates.Visible;
        }

        private int GetImageResource(LocationListGroup item)
        {
            // Every group gets 0 here, so the header image stays hidden.
            return 0;
        }
    }
}
