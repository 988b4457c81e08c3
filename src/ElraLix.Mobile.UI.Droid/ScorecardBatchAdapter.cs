/*
 * Lists scorecard batches, one row per entry showing its name and its scored and not-scored voter
 * counts with localized labels. Rows are built by position straight from the list given to the
 * constructor, so GetItem and GetItemId return placeholders.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;
using ElraLix.Mobile.Common;

namespace ElraLix.Mobile.UI.Droid
{
    internal class ScorecardBatchAdapter : BaseAdapter
    {
        private Context context { get; set; }

        private List<ScoreCardBatch_Output> scoreCardBatches { get; set; }

        public ScorecardBatchAdapter(Context context, List<ScoreCardBatch_Output> scoreCardBatches)
        {
            this.context = context;
            this.scoreCardBatches = scoreCardBatches;
        }


        public override int Count
        {
            get
            {
                return scoreCardBatches.Count;
            }
        }

        public override Java.Lang.Object GetItem(int position)
        {
            return null;
        }

        public override long GetItemId(int position)
        {
            return 0;
        }

        /// <summary>
        /// Inflates a fresh row on every call without reusing convertView. Example: NbScored 3 and
        /// NbNotScored 5 give the scored label, ": 3", a comma, then the not-scored label and ":
        /// 5".
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var rowView = ((LayoutInflater)context.GetSystemService("layout_inflater")).Inflate(Resource.Layout.list_scorecardbatch_item, null);

            TextView txtViewTitle = (TextView)rowView.FindViewById(Resource.Id.ScoreCardBatchName);
            TextView txtViewNbScored = (TextView)rowView.FindViewById(Resource.Id.ScoreCardNbScoredAndNotScored);

            txtViewTitle.Text = scoreCardBatches[position].Name;

            txtViewNbScored.Text = context.GetString(Resource.String.NumberOfScoredVoters) + ": " + scoreCardBatches[position].NbScored + ", " + context.GetString(Resource.String.NumberOfNotScoredVoters) + ": " + scoreCardBatches[position].NbNotScored;

            return rowView;
        }


    }
}
