/*
 * Lists the score-card batches for the signed-in team and opens Score for the batch that is
 * tapped. OnCreate takes the team, login and password from the intent, stores the team and login
 * in the default shared preferences, then loads the batches on a background thread;
 * pull-to-refresh reloads them the same way. refreshData is the single fetch path, and it always
 * hands its result to the UI thread, which alone replaces the adapter and scoreCardBatches.
 */
using System;

using Android.App;
using Android.Content;
using Android.Widget;
using System.Collections.Generic;
using ElraLix.Mobile.Common.Requests;
using ElraLix.Mobile.Common.Helpers;
using Newtonsoft.Json;
using ElraLix.Mobile.Common;
using Android.Preferences;
using Android.Support.V4.Widget;
using Android.Views;

namespace ElraLix.Mobile.UI.Droid
{
    [Activity(Label = "@string/scorecardBatch", ConfigurationChanges = Android.Content.PM.ConfigChanges.Locale)]
    public class LstPointage : ListActivity
    {
        private string Team {get;set;}
        private string Login { get; set; }
        private string Password {get;set;}
        private SwipeRefreshLayout refreshLayout;
        /// <summary>
        /// Set only on the UI thread inside refreshData. It stays null until the first non-empty
        /// load, and list positions index into it.
        /// </summary>
        private List<ScoreCardBatch_Output> scoreCardBatches {get;set;}

        protected override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            this.SetContentView(Resource.Layout.ScorecardBatchList);

            this.ActionBar.SetHomeButtonEnabled(true);
            this.ActionBar.SetDisplayHomeAsUpEnabled(true);

            // The keys are resource ids written as numbers by ToString(), not the strings' text;
            // MainActivity uses the same keys for its extras.
            this.Team = this.Intent.GetStringExtra(Resource.String.team.ToString()) ?? "";
            this.Login = this.Intent.GetStringExtra(Resource.String.username.ToString()) ?? "";
            this.Password = this.Intent.GetStringExtra(Resource.String.password.ToString()) ?? "";

            // The password is not stored. These values go to the default preferences, which are a
            // separate store from the "ElraLix" file that MainActivity reads.
            ISharedPreferencesEditor editor = PreferenceManager.GetDefaultSharedPreferences(this).Edit();
            editor.PutString(Resource.String.team.ToString(), this.Team);
            editor.PutString(Resource.String.username.ToString(), this.Login);
            editor.Apply();

            // This starts before refreshLayout is looked up. refreshData touches views only
            // through RunOnUiThread, and those posted actions run after OnCreate returns.
            new System.Threading.Thread(refreshData).Start();

            //Ajout du pull to refresh
            refreshLayout = FindViewById<SwipeRefreshLayout>(Resource.Id.refresher);
            refreshLayout.Refresh += HandleRefresh;
            // Pull-to-refresh is allowed only while the list shows its very top: the first item is
            // at position 0 and its top edge is at 0. An empty list, or a list scrolled by even
            // one pixel, disables it.
            ListView.Scroll += (sender, e) =>
            {
                bool enable = false;
                if (ListView != null && ListView.ChildCount > 0)
                {
                    // disable pull to refresh while scrolling is occurring.
                    bool firstVisible = ListView.FirstVisiblePosition == 0;
                    bool childTop = ListView.GetChildAt(0).Top == 0;
                    enable = firstVisible && childTop;
                }
                refreshLayout.Enabled = enable;
            };
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            int itemId = item.ItemId;
            // Respond to the action bar's "Up/Home" button
            if (itemId == Android.Resource.Id.Home)
            {
                // Clear car var sharedpref
                ISharedPreferencesEditor editor = PreferenceManager.GetDefaultSharedPreferences(this).Edit();
                // Clears every key in the default preferences, including the team and login
                // written in OnCreate, before leaving.
                editor.Clear();
                editor.Commit();

                base.OnBackPressed();
                this.Finish();
                return true;
            }
            return base.OnOptionsItemSelected(item);

        }

        protected override void OnListItemClick(ListView l, View v, int position, long id)
        {
            ProgressDialog progress = new ProgressDialog(this);
            progress.Indeterminate = true;
            progress.SetProgressStyle(ProgressDialogStyle.Spinner);
            progress.SetMessage(ApplicationContext.GetString(Resource.String.Loading));
            progress.SetCancelable(false);
            progress.Show();

            // Read on the UI thread before the worker starts, so a refresh that replaces
            // scoreCardBatches in the meantime cannot change the chosen batch.
            var scorecardBatch = scoreCardBatches[position];
            (new System.Threading.Thread(() =>
            {
                Intent scoreAct = new Intent(this, typeof(Score));
                scoreAct.PutExtra("ScoreCardBatchId", scorecardBatch.Id);
                scoreAct.PutExtra("ScorecardBatchName", scorecardBatch.Name);
                // The team and login are not passed; only the password travels in this intent.
                scoreAct.PutExtra(Resource.String.password.ToString(), this.Password);
                StartActivity(scoreAct);
                this.OverridePendingTransition(Resource.Animation.slide_in, Resource.Animation.slide_out);

                // The dialog was created on the UI thread, so dismissing it is posted back there.
                this.RunOnUiThread(() =>
                {
                    progress.Dismiss();
                });


            })).Start();
        }

        private void HandleRefresh(object sender, EventArgs e)
        {

            // refreshData posts its list update with RunOnUiThread before this delegate posts the
            // spinner stop, so the UI thread applies them in that order.
            new System.Threading.Thread(new System.Threading.ThreadStart(delegate
                {
                    // Get the new data in a background thread
                    refreshData();
                    
                    // Update the UI thread on completion
                    this.RunOnUiThread(delegate
                    {
                        refreshLayout.Refreshing = false;
                    });
                })).Start();
        }

        private void refreshData()
        {
            // Starts from the current list, so a failed request leaves the previous batches on
            // screen and only adds a toast.
            List<ScoreCardBatch_Output> batches = this.scoreCardBatches;
            try
            {
                batches = MobileToProxy.GetScoreCardBatches(this.Team, this.Login, this.Password);
            }
            catch
            {
                this.RunOnUiThread(() =>
                {
                    Toast.MakeText(this.ApplicationContext, Resource.String.connectionerror, ToastLength.Long).Show();
                });
            }

            this.RunOnUiThread(() =>
            {
                // If the proxy returns an empty list, scoreCardBatches and the old adapter stay as
                // they were and txtNoData is shown. If the first load fails, batches is null and
                // only txtNoData is shown.
                if (batches != null && batches.Count > 0)
                {
                    scoreCardBatches = batches;
                    ListAdapter = new ScorecardBatchAdapter(this, scoreCardBatches);
                    FindViewById<TextView>(Resource.Id.txtNoData).Visibility = ViewStates.Gone;
                }
                else
                {
                    FindViewById<TextView>(Resource.Id.txtNoData).Visibility = ViewStates.Visible;
                }
            });
        }
        
    }
}
