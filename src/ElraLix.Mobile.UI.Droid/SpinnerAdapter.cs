/*
 * Supplies street names to a spinner: each position maps to one Street, GetItem returns its Name
 * and GetItemId returns the position itself, so a selected id indexes the list directly.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;
using ElraLix.Mobile.Common;

namespace ElraLix.Mobile.UI.Droid
{
    class SpinnerAdapter : BaseAdapter, ISpinnerAdapter
    {
        Context context { get; set; }

        List<Street> streets { get; set; }

        public SpinnerAdapter(Context context, List<Street> streets)
        {
            this.context = context;
            this.streets = streets;
        }

        public override int Count
        {
            get { return streets.Count; }
        }

        public override Java.Lang.Object GetItem(int position)
        {
            return streets[position].Name;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        /// <summary>
        /// Inflates a fresh spinner_item row on every call, ignoring convertView, and shows that
        /// street's name.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var rowView = ((LayoutInflater)context.GetSystemService("layout_inflater")).Inflate(Resource.Layout.spinner_item, null);

            TextView txtViewTitle = (TextView)rowView.FindViewById(Resource.Id.streetName);

            txtViewTitle.Text = streets[position].Name;

            return rowView;
        }
    }
}
