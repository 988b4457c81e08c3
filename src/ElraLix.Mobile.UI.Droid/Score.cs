/*
 * Shows the voters of one scorecard batch one address at a time, for a street picked from a
 * spinner. OnCreate reads the batch from the intent and the credentials from preferences and the
 * intent, then loads the batch through MobileToProxy. SetupListView filters that data by street
 * and by civic-number parity, sorts it and keeps one voter per distinct address in LstAddress.
 * CurrentAddressIndex walks LstAddress through the Next and Prev buttons, and each step rebuilds
 * VoterForAddress and a new ScoreAdapter. Tapping a voter or the floating button opens VoterInfo
 * for a result, and OnActivityResult merges the returned voter or reloads the batch before
 * RestoreListView redraws the list at the same cursor.
 */
using System;
using System.Linq;

using Android.App;
using Android.OS;
using Android.Widget;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Runtime;
using Android.Views;
using Android.Preferences;

using ElraLix.Mobile.Common.Requests;
using ElraLix.Mobile.Common;

using Newtonsoft.Json;

using com.refractored.fab;
using System.Collections.Generic;
using static Android.Widget.Toolbar;

namespace ElraLix.Mobile.UI.Droid
{
    /// <summary>
    /// List view of addresses in alphabetical order
    /// When one voter is selected go to VoterInfo Activity with that voter to fill out scorecard
    /// </summary>
    [Activity(Label = "@string/Score", ConfigurationChanges = ConfigChanges.Locale | ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class Score : Android.App.Activity
    {
        #region Members
        /// <summary>
        /// Team and Login come from the default shared preferences and Password from the launching
        /// intent. All three go, with ScoreCardBatchId, to MobileToProxy.GetVotersForScoreCard.
        /// </summary>
        string Team { get; set; }
        string Login { get; set; }
        string Password { get; set; }
        string ScorecardBatchName { get; set; }
        /// <summary>
        /// Read from the intent with a default of 0, and forwarded to VoterInfo and to every
        /// ScoreAdapter.
        /// </summary>
        int ScoreCardBatchId { get; set; }
        ListView LstView { get; set; }
        FloatingActionButton Fab { get; set; }
        /// <summary>
        /// TotalAddress and CurrentAddressIndex form the cursor over LstAddress. The index runs
        /// from 0 to TotalAddress - 1, and its position decides whether Next and Prev are visible.
        /// </summary>
        int TotalAddress { get; set; }
        int CurrentAddressIndex { get; set; }
        String StreetName { get; set; }
        /// <summary>
        /// Spinner position of the street on display. The ItemSelected handler compares against it,
        /// so an event for the position already shown, such as the initial SetSelection(0), does
        /// not rebuild the list.
        /// </summary>
        int PositionDDL { get; set; }
        /// <summary>
        /// Server result holding Streets and Voters. Voters is the master list that every filter
        /// starts from and that OnActivityResult patches in place.
        /// </summary>
        public Voter_Exchange Voter_info { get; set; }
        /// <summary>
        /// LstAddress holds one voter per distinct Formatted_Address and serves as the cursor list.
        /// VoterForStreet holds the filtered, sorted voters of the current street, and
        /// VoterForAddress holds the voters at the current address. List item positions index into
        /// VoterForAddress.
        /// </summary>
        List<Voter> LstAddress { get; set; }
        List<Voter> VoterForStreet { get; set; }
        List<Voter> VoterForAddress { get; set; }
        /// <summary>
        /// Stores a DisplayType enum value as an int. The filter switches branch on it, and SetupUI
        /// uses it minus one as a submenu position.
        /// </summary>
        int DisplayType { get; set; }
        #endregion
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Set our view from the "main" layout resource
            SetContentView(Resource.Layout.VoterList);

            ActionBar.SetHomeButtonEnabled(true);
            ActionBar.SetDisplayHomeAsUpEnabled(true);

            //Retrieving parameters
            ScoreCardBatchId = Intent.GetIntExtra("ScoreCardBatchId", 0);
            // The null check falls back to an empty string, so the Length tests below never see
            // null.
            ScorecardBatchName = Intent.GetStringExtra("ScorecardBatchName") ?? "";
            var prefs = PreferenceManager.GetDefaultSharedPreferences(this);
            // Preference and extra keys are integer resource ids turned into strings, not resource
            // text. OnActivityResult reads extras back with the same ToString keys.
            Team = prefs.GetString(Resource.String.team.ToString(), "");
            Login = prefs.GetString(Resource.String.username.ToString(), "");
            Password = Intent.GetStringExtra(Resource.String.password.ToString()) ?? "";

            if (ScorecardBatchName.Length > 0)
            {
                // A name longer than 30 characters is cut. For example, a 35-character name shows
                // its first 30 characters plus "...", 33 characters in all.
                if (ScorecardBatchName.Length > 30)
                    Title = ScorecardBatchName.Substring(0, 30) + "...";
                else
                    Title = ScorecardBatchName;
            }
            else
                Title = this.ApplicationContext.GetString(Resource.String.Unknown);

            // Starts with no parity filter and the first spinner position, before any list is
            // built.
            DisplayType = (int)ElraLix.Mobile.UI.Droid.DisplayType.All;
            PositionDDL = 0;
            // UpdateListVoter has already shown a toast and called Finish on failure. Returning
            // here keeps the rest of OnCreate away from a missing or empty Voter_info.
            if (UpdateListVoter() != true)
                return;

            //stree list ordered by name
            Voter_info.Streets = Voter_info.Streets.OrderBy(x => x.Name).ToList<Street>();

            // The alphabetically first street becomes current, which matches spinner position 0
            // held in PositionDDL.
            StreetName = Voter_info.Streets[0].Name;

            // SetupUI runs while the cursor fields are still 0. Its test 0 >= -1 hides Next, and
            // index 0 hides Prev. SetupListView then sets the real visibility and, on this first
            // call, attaches the item click handler.
            SetupUI();
            SetupListView(true);
        }

        /// <summary>
        /// Loads the batch into Voter_info. It returns false and finishes the activity when the
        /// call throws or yields no voters, and true otherwise.
        /// </summary>
        bool UpdateListVoter()
        {
            try
            {
                // Any exception from the proxy is caught without inspection and reported only as
                // the ListUnavailable toast.
                Voter_info = MobileToProxy.GetVotersForScoreCard(Team, Login, Password, ScoreCardBatchId);

            }
            catch
            {
                Toast.MakeText(this.ApplicationContext, Resource.String.ListUnavailable, ToastLength.Long).Show();
                this.Finish();
                return false;
            }

            // An empty batch is handled like a failure, because the street and address logic below
            // needs at least one voter.
            if (Voter_info.Voters.Count == 0)
            {
                Toast.MakeText(this.ApplicationContext, Resource.String.NoVoterAddress, ToastLength.Long).Show();
                this.Finish();
                return false;
            }
            return true;
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Only the action bar up item is handled here; every other item falls through to the
            // base class.
            switch (item.ItemId)
            {
                case Android.Resource.Id.Home:
                    OnBackPressed();
                    Finish();
                    return true;
            }
            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// Handlers capture the views found at call time. After OnConfigurationChanged loads a new
        /// layout, this method must run again to bind the new views.
        /// </summary>
        void SetupUI()
        {
            Toolbar tools = FindViewById<Toolbar>(Resource.Id.toolbar1);
            tools.InflateMenu(Resource.Menu.Sorting_menu);
            // Each tap checks the item and sets DisplayType. Any item other than the MenuSortHead
            // header rebuilds the list, which also resets the cursor to the first address.
            tools.MenuItemClick += delegate (object sender, MenuItemClickEventArgs e)
                                    {
                                        e.Item.SetChecked(true);
                                        switch (e.Item.ItemId)
                                        {
                                            case Resource.Id.action_sortingOddNumbers:
                                                DisplayType = (int)ElraLix.Mobile.UI.Droid.DisplayType.Odd;
                                                break;
                                            case Resource.Id.action_sortingPairNumbers:
                                                DisplayType = (int)ElraLix.Mobile.UI.Droid.DisplayType.Pair;
                                                break;
                                            case Resource.Id.action_sortingAll:
                                                DisplayType = (int)ElraLix.Mobile.UI.Droid.DisplayType.All;
                                                break;
                                        }
                                        if(e.Item.ItemId!= Resource.Id.MenuSortHead)
                                             SetupListView();

                                    };

            // Restores the check mark from DisplayType after inflating the menu, so the current
            // filter stays marked after a configuration change.
            tools.Menu.GetItem(0).SubMenu.GetItem(DisplayType-1).SetChecked(true);


            // SPINNER OF STREETS
            Spinner spinner = FindViewById<Spinner>(Resource.Id.StreetSpinner);
            spinner.ItemSelected += (object sender, AdapterView.ItemSelectedEventArgs args) =>
            {
                // StreetName is taken from the selected item's text, and the filters compare that
                // text with Voter.StreetName. PositionDDL changes only after the rebuild.
                if (args.Position != PositionDDL)
                {
                    StreetName = spinner.SelectedItem.ToString();
                    SetupListView();
                    PositionDDL = args.Position;
                }

            };
            spinner.Adapter = new SpinnerAdapter(this, Voter_info.Streets);
            spinner.SetSelection(PositionDDL);




            // NEXT/PREV BUTTONS
            ImageButton btnNext = FindViewById<ImageButton>(Resource.Id.btnNext);
            ImageButton btnPrev = FindViewById<ImageButton>(Resource.Id.btnPrev);
            TextView lblAdress = FindViewById<TextView>(Resource.Id.LstText);

            // Initial visibility follows the current cursor, which matters when
            // OnConfigurationChanged calls this with a cursor that has been kept.
            if (CurrentAddressIndex >= TotalAddress - 1)
            {
                btnNext.Visibility = ViewStates.Invisible;
            }
            if (CurrentAddressIndex == 0)
            {
                btnPrev.Visibility = ViewStates.Invisible;
            }

            // The handlers do no bounds checks of their own and rely on the hidden button. For
            // example, with TotalAddress 3, index 1 becomes 2, and 2 >= 2 hides Next.
            btnNext.Click += delegate
            {
                CurrentAddressIndex++;
                btnPrev.Visibility = ViewStates.Visible;
                if (CurrentAddressIndex >= TotalAddress - 1)
                {
                    btnNext.Visibility = ViewStates.Invisible;
                }
                else
                {
                    btnNext.Visibility = ViewStates.Visible;
                }
                // The label text is the match key. VoterForAddress receives every voter of the
                // street whose Formatted_Address equals it exactly.
                lblAdress.Text = LstAddress[CurrentAddressIndex].Formatted_Address;

                VoterForAddress = VoterForStreet.Where(x => x.Formatted_Address.Equals(lblAdress.Text)).ToList<Voter>();
                LstView.Adapter = new ScoreAdapter(this, VoterForAddress, ScoreCardBatchId, this);
                
            };

            // Mirrors Next: index 1 becomes 0 and Prev is hidden. Next is always shown again,
            // since a step back always leaves a later address.
            btnPrev.Click += delegate
            {
                CurrentAddressIndex--;
                btnNext.Visibility = ViewStates.Visible;
                if (CurrentAddressIndex == 0)
                {
                    btnPrev.Visibility = ViewStates.Invisible;
                }
                else
                {
                    btnPrev.Visibility = ViewStates.Visible;
                }
                lblAdress.Text = LstAddress[CurrentAddressIndex].Formatted_Address;

                VoterForAddress = VoterForStreet.Where(x => x.Formatted_Address.Equals(lblAdress.Text)).ToList<Voter>();
                LstView.Adapter = new ScoreAdapter(this, VoterForAddress, ScoreCardBatchId, this);
                
            };
        }

        /// <summary>
        /// Shows or hides the button and ties it to the current LstView. It is called on every
        /// rebuild, and the HasOnClickListeners test keeps the Click handler from being added twice
        /// to the same button view.
        /// </summary>
        void SetupFAB(bool isVisible)
        {
            Fab = FindViewById<FloatingActionButton>(Resource.Id.fab);
            if (isVisible)
                Fab.Show(true);
            else
                Fab.Hide(true);
            Fab.AttachToListView(LstView);

            // Create the event handler
            if (!Fab.HasOnClickListeners)
            {
                Fab.Click += delegate
                {
                    // Builds a new voter carrying only the current address fields. It is sent
                    // under the add_voter_screen key, which OnActivityResult uses to tell an add
                    // from an edit.
                    Voter voter = new Voter();
                    voter.CivicNumber = LstAddress[CurrentAddressIndex].CivicNumber;
                    voter.PostalCode = LstAddress[CurrentAddressIndex].PostalCode;
                    voter.Appartment = LstAddress[CurrentAddressIndex].Appartment;
                    voter.DivisionId = LstAddress[CurrentAddressIndex].DivisionId;
                    voter.StreetId = LstAddress[CurrentAddressIndex].StreetId;
                    voter.StreetName = LstAddress[CurrentAddressIndex].StreetName;

                    Intent voterInfo = new Intent(this, typeof(VoterInfo));
                    voterInfo.PutExtra(Resource.String.add_voter_screen.ToString(), JsonConvert.SerializeObject(voter));
                    voterInfo.PutExtra(Resource.String.scorecard_id.ToString(), ScoreCardBatchId);
                    voterInfo.PutExtra(Resource.String.password.ToString(), Password);
                    // Request code 1 is also used by the item click handler; OnActivityResult
                    // tells the two apart by extras, not by request code.
                    StartActivityForResult(voterInfo, 1);
                    OverridePendingTransition(Resource.Animation.slide_in_right, Resource.Animation.slide_out_left);
                };
            }
        }
        /// <summary>
        /// Extract civic number from the Voter object, civic number will always be at the start
        /// </summary>
        /// <returns>The civic number.</returns>
        /// <param name="voter">Voter.</param>
        int ExtractCivicNumber(Voter voter)
        {
            //will clean the address and extract the number
            string cleanAdd = voter.Formatted_Address.Trim();

            //strips letters that will cause error is converting to number
            string tmp = cleanAdd.Split(' ')[0];

            // The first space-separated token of the trimmed address is parsed. For example, "
            // 12A Main St" gives the token "12A".
            int civicNumber;
            try
            {
                civicNumber = int.Parse(tmp);
            }
            catch (FormatException)
            {
                // "12A" fails the plain parse, so only its digits are kept: "12" gives 12. A token
                // with no digits leaves an empty string, and that parse throws out of this method.
                civicNumber = int.Parse(new string(tmp.Where(char.IsDigit).ToArray()));
            }

            return civicNumber;
        }


        /// <summary>
        /// Initial setup of the ListView
        /// </summary>
        void SetupListView(bool isFirstTime = false)
        {
            //sort all voter by the streets and all the address on 1 street , this way the adapter has to create new headers no more
            switch (DisplayType)
            {
                // Every branch keeps the current street and orders by civic number, then
                // apartment, then name. For example, "12A" gives 12, which passes the Pair test 12
                // % 2 == 0, while 7 passes only Odd.
                case (int)ElraLix.Mobile.UI.Droid.DisplayType.All:
                    VoterForStreet = Voter_info.Voters.Where(x => x.StreetName == StreetName).OrderBy(x => x.StreetName).ThenBy(x => ExtractCivicNumber(x)).ThenBy(x => x.Appartment).ThenBy(x => x.Name).ToList<Voter>();
                    break;
                case (int)ElraLix.Mobile.UI.Droid.DisplayType.Pair:
                    VoterForStreet = Voter_info.Voters.Where(x => x.StreetName == StreetName && ExtractCivicNumber(x) % 2 == 0).OrderBy(x => x.StreetName).ThenBy(x => ExtractCivicNumber(x)).ThenBy(x => x.Appartment).ThenBy(x => x.Name).ToList<Voter>();
                    break;
                case (int)ElraLix.Mobile.UI.Droid.DisplayType.Odd:
                    VoterForStreet = Voter_info.Voters.Where(x => x.StreetName == StreetName && ExtractCivicNumber(x) % 2 == 1).OrderBy(x => x.StreetName).ThenBy(x => ExtractCivicNumber(x)).ThenBy(x => x.Appartment).ThenBy(x => x.Name).ToList<Voter>();
                    break;
            }


            //remove all duplicate address, because we only want to use the first voter of each address to generate the header list view
            LstAddress = VoterForStreet.GroupBy(x => x.Formatted_Address).Select(y => y.First()).ToList();

            //setting TextView to the first address of the list
            TextView lblAdress = FindViewById<TextView>(Resource.Id.LstText);
            // The views are looked up on every call, because the layout may have been replaced
            // since the last one.
            ImageButton btnNext = FindViewById<ImageButton>(Resource.Id.btnNext);
            ImageButton btnPrev = FindViewById<ImageButton>(Resource.Id.btnPrev);
            LstView = FindViewById<ListView>(Resource.Id.lstViewVoters);
            // The item click handler is attached only on the first call. Without this check each
            // rebuild would add another handler, and one tap would open VoterInfo several times.
            if (isFirstTime)
                LstView.ItemClick += LstView_ItemClick;

            if (VoterForStreet.Count > 0)
            {
                TotalAddress = LstAddress.Count;
                CurrentAddressIndex = 0;
                // VoterForStreet[0] is also LstAddress[0], because GroupBy yields groups in order
                // of first appearance and so keeps the sort.
                string firstElement = VoterForStreet[0].Formatted_Address;
                lblAdress.Text = firstElement;
                btnPrev.Visibility = ViewStates.Invisible;
                // With a single address Next is hidden; with two or more it is shown.
                if (TotalAddress == 1)   // Easier to change this because the previous one dont take a value of 1 into consideration.
                    btnNext.Visibility = ViewStates.Invisible;
                else
                    btnNext.Visibility = ViewStates.Visible;

                //find all voter of the first address for the cardview and them set adapter
                VoterForAddress = VoterForStreet.Where(x => x.Formatted_Address.Equals(firstElement)).ToList<Voter>();

                LstView.Adapter = new ScoreAdapter(this, VoterForAddress, ScoreCardBatchId,this);
                SetupFAB(true);

            }
            else   // In case we have no voters, we must display a message, to the customer. 
            {
                // A street can be empty after filtering, for example under Odd when the street has
                // only even numbers.
                lblAdress.Text = this.ApplicationContext.GetString(Resource.String.NoVoterAddress);
                btnNext.Visibility = ViewStates.Gone;
                btnPrev.Visibility = ViewStates.Gone;
                LstView.Adapter = null;
                SetupFAB(false);
            }

        }

        /// <summary>
        /// e.Position indexes VoterForAddress, so this is correct only while the bound adapter was
        /// built from that same list. The copy is sent under voter_edit_screen.
        /// </summary>
        void LstView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {

            Voter voter = new Voter();
            voter.CivicNumber = VoterForAddress[e.Position].CivicNumber;
            voter.PostalCode = VoterForAddress[e.Position].PostalCode;
            voter.Appartment = VoterForAddress[e.Position].Appartment;
            voter.DivisionId = VoterForAddress[e.Position].DivisionId;
            voter.StreetId = VoterForAddress[e.Position].StreetId;
            voter.StreetName = VoterForAddress[e.Position].StreetName;
            voter.FirstName = VoterForAddress[e.Position].FirstName;
            voter.LastName = VoterForAddress[e.Position].LastName;
            voter.Email = VoterForAddress[e.Position].Email;
            voter.PhoneHome = VoterForAddress[e.Position].PhoneHome;
            voter.Sexe = VoterForAddress[e.Position].Sexe;
            voter.VoterId = VoterForAddress[e.Position].VoterId;
            voter.IsMoved = VoterForAddress[e.Position].IsMoved;
            voter.BirthDate = VoterForAddress[e.Position].BirthDate;
            voter.CellPhone = VoterForAddress[e.Position].CellPhone;
            voter.Comment = VoterForAddress[e.Position].Comment;

            Intent voterInfo = new Intent(this, typeof(VoterInfo));
            voterInfo.PutExtra(Resource.String.voter_edit_screen.ToString(), JsonConvert.SerializeObject(voter));
            voterInfo.PutExtra(Resource.String.scorecard_id.ToString(), ScoreCardBatchId);
            voterInfo.PutExtra(Resource.String.password.ToString(), Password);

            StartActivityForResult(voterInfo, 1);
            OverridePendingTransition(Resource.Animation.slide_in_right, Resource.Animation.slide_out_left);
        }

        /// <summary>
        /// The activity declares Orientation, ScreenSize and Locale changes, so it is not recreated
        /// and its properties survive. The layout is loaded again, so every view binding is redone
        /// below.
        /// </summary>
        public override void OnConfigurationChanged(Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);
            if (newConfig.Orientation == Android.Content.Res.Orientation.Portrait)
            {
                SetContentView(Resource.Layout.VoterList);
            }
            else if (newConfig.Orientation == Android.Content.Res.Orientation.Landscape)
            {
                SetContentView(Resource.Layout.VoterList);
            }
            SetupUI();
            // Attached directly because SetupListView, which normally attaches it, is not called
            // here.
            FindViewById<ListView>(Resource.Id.lstViewVoters).ItemClick += LstView_ItemClick;
            // Keeps the street, the filter and the cursor instead of resetting to the first
            // address.
            if (VoterForStreet.Count > 0)
                RestoreListView();
            else
            {
                FindViewById<TextView>(Resource.Id.LstText).Text = this.ApplicationContext.GetString(Resource.String.NoVoterAddress);
                FindViewById<ImageButton>(Resource.Id.btnNext).Visibility = ViewStates.Gone;
                FindViewById<ImageButton>(Resource.Id.btnPrev).Visibility = ViewStates.Gone;
                LstView.Adapter = null;
                SetupFAB(false);
            }

        }

        //need to refresh lstview on activity return
        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            // requestCode is ignored, and nothing happens unless VoterInfo returned Result.Ok.
            base.OnActivityResult(requestCode, resultCode, data);
            if (resultCode == Result.Ok)
            {
                // An added voter is appended to both lists without re-sorting. LstAddress and
                // TotalAddress stay unchanged, so the voter appears only when its address equals
                // the current cursor entry.
                if (data.GetStringExtra(Resource.String.add_voter_screen.ToString()) != null)
                {
                    Voter voter = JsonConvert.DeserializeObject<Voter>(data.GetStringExtra(Resource.String.add_voter_screen.ToString()));
                    Voter_info.Voters.Add(voter);
                    VoterForStreet.Add(voter);
                }
                else
                {
                    Voter Voter = JsonConvert.DeserializeObject<Voter>(data.GetStringExtra(Resource.String.voter_edit_screen.ToString()));
                    // A returned voter with a Name replaces the entries with its VoterId in both
                    // lists. FindIndex returns -1 when no entry matches, so the voter must already
                    // be in both lists.
                    if (Voter != null && Voter.Name != null)
                    {
                        //if not new voter update voter with data
                        Voter_info.Voters[Voter_info.Voters.FindIndex(x => x.VoterId == Voter.VoterId)] = Voter;
                        VoterForStreet[VoterForStreet.FindIndex(x => x.VoterId == Voter.VoterId)] = Voter;

                        //update LstAddress when new voter info added there can be a new address
                        LstAddress = VoterForStreet.GroupBy(x => x.Formatted_Address).Select(y => y.First()).OrderBy(x => x.StreetName).ThenBy(x => ExtractCivicNumber(x)).ToList();
                        // The rebuilt address list is re-sorted by street and civic number, and
                        // TotalAddress follows it for the cursor clamp in RestoreListView.
                        TotalAddress = LstAddress.Count;
                    }
                    else // no data back from voterInfo operation
                    {
                        // With no usable voter back, the whole batch is reloaded from the server
                        // and the current filter is applied again. StreetName and the cursor are
                        // kept, unlike in SetupListView.
                        UpdateListVoter();
                        // need to look in the database and find all the updates that have been done when we have no data back, this happens typically when search box is used

                        switch (DisplayType)
                        {
                            case (int)ElraLix.Mobile.UI.Droid.DisplayType.All:
                                VoterForStreet = Voter_info.Voters.Where(x => x.StreetName == StreetName).OrderBy(x => x.StreetName).ThenBy(x => ExtractCivicNumber(x)).ThenBy(x => x.Appartment).ThenBy(x => x.Name).ToList<Voter>();
                                break;
                            case (int)ElraLix.Mobile.UI.Droid.DisplayType.Pair:
                                VoterForStreet = Voter_info.Voters.Where(x => x.StreetName == StreetName && ExtractCivicNumber(x) % 2 == 0).OrderBy(x => x.StreetName).ThenBy(x => ExtractCivicNumber(x)).ThenBy(x => x.Appartment).ThenBy(x => x.Name).ToList<Voter>();
                                break;
                            case (int)ElraLix.Mobile.UI.Droid.DisplayType.Odd:
                                VoterForStreet = Voter_info.Voters.Where(x => x.StreetName == StreetName && ExtractCivicNumber(x) % 2 == 1).OrderBy(x => x.StreetName).ThenBy(x => ExtractCivicNumber(x)).ThenBy(x => x.Appartment).ThenBy(x => x.Name).ToList<Voter>();
                                break;
                        }
                        //update LstAddress when new voter info added there can be a new address
                        LstAddress = VoterForStreet.GroupBy(x => x.Formatted_Address).Select(y => y.First()).OrderBy(x => x.StreetName).ThenBy(x => ExtractCivicNumber(x)).ToList();
                        TotalAddress = LstAddress.Count;
                    }
                }
                // Redraws at the kept cursor for both the edit and the reload cases.
                RestoreListView();
            }
        }

        /// <summary>
        /// Restores the UI to current state that was displaying uusally when after an operation, we refresh
        /// </summary>
        void RestoreListView()
        {
            // If the list has shrunk under the cursor, the index moves back by one step only. For
            // example, index 3 with a list that drops from 4 to 3 entries becomes 2.
            if (LstAddress.Count > 0)
            {
                if (CurrentAddressIndex >= LstAddress.Count)
                    CurrentAddressIndex--;

                FindViewById<TextView>(Resource.Id.LstText).Text = LstAddress[CurrentAddressIndex].Formatted_Address;
                LstView = FindViewById<ListView>(Resource.Id.lstViewVoters);

                // Matches voters on the current cursor entry's Formatted_Address, as the Next and
                // Prev handlers do.
                VoterForAddress = VoterForStreet.Where(x => x.Formatted_Address.Equals(LstAddress[CurrentAddressIndex].Formatted_Address)).ToList<Voter>();
                LstView.Adapter = new ScoreAdapter(this, VoterForAddress, ScoreCardBatchId,this);
                SetupFAB(true);
            }
            else
            {
                FindViewById<TextView>(Resource.Id.LstText).Text = this.ApplicationContext.GetString(Resource.String.NoVoterAddress);
                FindViewById<ImageButton>(Resource.Id.btnNext).Visibility = ViewStates.Gone;
                FindViewById<ImageButton>(Resource.Id.btnPrev).Visibility = ViewStates.Gone;
                // LstView is the ListView found by the last call that set it, not necessarily one
                // from a new layout.
                LstView.Adapter = null;
                SetupFAB(false);
            }
        }



    }
}
