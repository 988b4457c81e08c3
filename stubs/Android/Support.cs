// Stand-in for the support library's SwipeRefreshLayout (Xamarin.Android.Support.v4) and for Refractored's
// FloatingActionButton library, with the com.refractored.fab.Resource fields that the app's Resource.Designer.cs sets.
using System;
using Android.Views;
using Android.Widget;

namespace Android.Support.V4.Widget
{
    public class SwipeRefreshLayout : ViewGroup
    {
        public bool Refreshing { get; set; }

        public event EventHandler Refresh;

        internal void Pull()
        {
            Refreshing = true;
            Refresh?.Invoke(this, EventArgs.Empty);
        }
    }
}

namespace com.refractored.fab
{
    public class FloatingActionButton : ImageButton
    {
        public void Show(bool animate)
        {
            // Animate is ignored: the stub only sets Visibility at once, while the library
            // animates when asked.
            Visibility = ViewStates.Visible;
        }

        public void Hide(bool animate)
        {
            Visibility = ViewStates.Invisible;
        }

        /// <summary>
        /// Empty here, so list scrolling never shows or hides the button, unlike the library.
        /// </summary>
        public void AttachToListView(AbsListView listView)
        {
        }
    }

    public static class Resource
    {
        public static class Attribute
        {
            public static int fab_colorDisabled, fab_colorNormal, fab_colorPressed, fab_colorRipple, fab_shadow, fab_size, layoutManager, reverseLayout, spanCount, stackFromEnd;
        }

        public static class Color
        {
            public static int fab_material_blue_500;
        }

        public static class Dimension
        {
            public static int fab_elevation_lollipop, fab_scroll_threshold, fab_shadow_size, fab_size_mini, fab_size_normal, item_touch_helper_max_drag_scroll_per_frame;
        }

        public static class Drawable
        {
            public static int fab_shadow, fab_shadow_mini;
        }

        public static class Id
        {
            public static int item_touch_helper_previous_elevation, mini, normal;
        }

        public static class Styleable
        {
            public static int[] FloatingActionButton, RecyclerView;
            public static int FloatingActionButton_fab_colorDisabled, FloatingActionButton_fab_colorNormal, FloatingActionButton_fab_colorPressed, FloatingActionButton_fab_colorRipple, FloatingActionButton_fab_shadow, FloatingActionButton_fab_size;
            public static int RecyclerView_android_orientation, RecyclerView_layoutManager, RecyclerView_reverseLayout, RecyclerView_spanCount, RecyclerView_stackFromEnd;
        }
    }
}
