/*
 * Fills a voter list for one scorecard batch: each row shows a formatted voter heading and one or
 * two targets, each with three answer buttons whose tint marks the chosen answer. Tapping an
 * untinted button tints it, clears the other two buttons of that target, and on a background
 * thread calls AddScorecard. AddScorecard sends the answer through MobileToProxy and appends it to
 * the matching voter in ParentScore.Voter_info. Tapping the tinted button clears it, and
 * DeleteScorecard removes the answer the same way. When a server call throws, the handler posts
 * back to the UI thread to restore the tint and show a toast, while SetupPreviousScore paints each
 * row's starting tint from the voter's parallel Targets and Answers lists.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Preferences;
using Android.Text;
using Android.Views;
using Android.Widget;
using ElraLix.Mobile.Common;
using ElraLix.Mobile.Common.Requests;

namespace ElraLix.Mobile.UI.Droid
{
    class ScoreAdapter : BaseAdapter
    {
        /// <summary>
        /// Read from the default shared preferences in the constructor and sent with every save and
        /// delete call, together with Login and Password.
        /// </summary>
        string Team { get; set; }

        string Login { get; set; }

        /// <summary>
        /// Taken from the parent's intent extra rather than from preferences; becomes an empty
        /// string when the extra is absent.
        /// </summary>
        string Password { get; set; }

        /// <summary>
        /// The batch these rows belong to; passed unchanged to every SaveVoterScore and
        /// DeleteScoreCard call.
        /// </summary>
        int ScoreCardBatchId { get; set; }

        Context Context { get; set; }

        /// <summary>
        /// Row source: a list position indexes this list directly, and SetupPreviousScore reads
        /// each voter's stored Targets and Answers from these objects.
        /// </summary>
        List<Voter> Voters { get; set; }

        /// <summary>
        /// Supplies RunOnUiThread for the failure paths, the intent holding the password, and
        /// Voter_info, whose Targets list gives the one or two targets shown per row and whose
        /// Voters list AddScorecard and DeleteScorecard update.
        /// </summary>
        Score ParentScore { get; set; }

        //colors
        static Color colorSympathisant = new Color(0, 255, 0, 150);
        /// <summary>
        /// The tints double as selection state: a button whose ColorFilter is non-null counts as
        /// the chosen answer, and these static colors are shared by every row.
        /// </summary>
        static Color colorNeutre = new Color(255, 200, 0, 175);
        static Color colorAdversaire = new Color(255, 0, 0, 175);

        public ScoreAdapter(Context context, List<Voter> voters, int ScoreCardBatchId, Score parent)
        {
            Context = context;
            Voters=voters;
            ParentScore = parent;
            this.ScoreCardBatchId = ScoreCardBatchId;

            // The preference keys are the numeric resource ids turned into text by ToString, not
            // the resource strings themselves, so whatever stores these values must use the same
            // keys. Missing values become empty strings.
            var preferences = PreferenceManager.GetDefaultSharedPreferences(context);

            Team = preferences.GetString(Resource.String.team.ToString(), "");
            Login = preferences.GetString(Resource.String.username.ToString(), "");
            Password = parent.Intent.GetStringExtra(Resource.String.password.ToString()) ?? "";

        }


        /// <summary>
        /// One row per voter; GetItem and GetItemId return placeholders because rows are built
        /// straight from Voters by position.
        /// </summary>
        public override int Count
        {
            get { return Voters.Count; }
        }

        public override Java.Lang.Object GetItem(int position)
        {
            return null;
        }

        public override long GetItemId(int position)
        {
            return 0;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // A fresh row is inflated on every call and convertView is not reused, so the click
            // handlers attached below belong only to this row and never pile up on a recycled
            // view.
            var rowView = ((LayoutInflater)Context.GetSystemService("layout_inflater")).Inflate(Resource.Layout.list_voter_item, null);

            //voter
            TextView txtViewTitle = (TextView)rowView.FindViewById(Resource.Id.voterName);
            txtViewTitle.TextFormatted = SetVoterName(position);

            //target
            TextView txtViewTarget1 = (TextView)rowView.FindViewById(Resource.Id.textTarget1);
            // Voter_info.Targets must hold at least one entry: every row shows the first target,
            // whose buttons use target number 1.
            txtViewTarget1.Text = ParentScore.Voter_info.Targets[0].ScoreTargetName;

            SetupButtonTarget1(rowView, Voters[position].VoterId, position);

            // The starting tint comes from the voter's last stored answer for this target; with
            // none stored, all three buttons stay untinted.
            SetupPreviousScore(rowView, position, ParentScore.Voter_info.Targets[0].ScoreTargetId, true);

            // The second target block is shown and wired only when there are at least two targets,
            // which keeps the index 1 used by target number 2 in range.
            if (ParentScore.Voter_info.Targets.Count > 1)
            {
                TextView txtViewTarget2 = (TextView)rowView.FindViewById(Resource.Id.textTarget2);
                txtViewTarget2.Text = ParentScore.Voter_info.Targets[1].ScoreTargetName;

                SetupButtonTarget2(rowView, Voters[position].VoterId, position);

                SetupPreviousScore(rowView, position, ParentScore.Voter_info.Targets[1].ScoreTargetId, false);

                LinearLayout layout = rowView.FindViewById<LinearLayout>(Resource.Id.LayoutSecondTarget);
                layout.Visibility = ViewStates.Visible;

            }
            else
            {
                LinearLayout layout = rowView.FindViewById<LinearLayout>(Resource.Id.LayoutSecondTarget);
                layout.Visibility = ViewStates.Gone;
            }
            return rowView;
        }

        /// <summary>
        /// Wires the first target's three answer buttons as a toggle; target number 1 is passed to
        /// AddScorecard and DeleteScorecard, which turn it into index 0 of Voter_info.Targets.
        /// </summary>
        void SetupButtonTarget1(View rowView, int voterId, int position)
        {
            var btnAdversaireTarget1 = rowView.FindViewById<ImageButton>(Resource.Id.buttonAdversaireTarget1);
            var btnSympatisantTarget1 = rowView.FindViewById<ImageButton>(Resource.Id.buttonSympathisantTarget1);
            var btnNeutreTarget1 = rowView.FindViewById<ImageButton>(Resource.Id.buttonNeutreTarget1);

            // Keeping the buttons non-focusable lets the list row itself still take focus and item
            // clicks, a known ListView behavior when a row holds focusable children.
            btnAdversaireTarget1.Focusable = false;
            btnAdversaireTarget1.FocusableInTouchMode = false;
            btnAdversaireTarget1.Clickable = true;

            btnSympatisantTarget1.Focusable = false;
            btnSympatisantTarget1.FocusableInTouchMode = false;
            btnSympatisantTarget1.Clickable = true;

            btnNeutreTarget1.Focusable = false;
            btnNeutreTarget1.FocusableInTouchMode = false;
            btnNeutreTarget1.Clickable = true;

            btnSympatisantTarget1.Click += (object sender, EventArgs e) =>
            {

                // A null ColorFilter means this answer is not selected, so the tap selects it;
                // otherwise the tap unselects it.
                if (btnSympatisantTarget1.ColorFilter == null)
                {
                    // The tint changes right away, before the server answers, and the other two
                    // buttons of this target are cleared so the new answer alone shows as chosen.
                    btnSympatisantTarget1.SetColorFilter(colorSympathisant);

                    //neutre
                    btnNeutreTarget1.SetColorFilter(null);

                    //adversaire
                    btnAdversaireTarget1.SetColorFilter(null);

                    // The server call runs on its own thread so the UI thread does not block while
                    // it waits; any exception is caught below.
                    Thread thread = new Thread(() => {
                        try
                        {
                            AddScorecard(voterId, 1, (int)ScoreAnswer.Sympathisant);
                        }
                        catch
                        {
                            // Views may only be changed on the UI thread, so the rollback is
                            // posted there. Clearing this button and rerunning SetupPreviousScore
                            // restores the stored choice: with Neutre stored and Sympathisant
                            // tapped, the failure clears Sympathisant and re-tints Neutre.
                            ParentScore.RunOnUiThread(() =>
                            {

                                btnSympatisantTarget1.SetColorFilter(null);

                                SetupPreviousScore(rowView, position, ParentScore.Voter_info.Targets[0].ScoreTargetId, true);

                                Toast.MakeText(Context, Resource.String.communicationError, ToastLength.Long).Show();


                            });
                        }
                    });
                    thread.Start();



                }
                else
                {
                    // Unselecting removes the tint at once and asks the server to delete the
                    // stored answer for this voter and target.
                    btnSympatisantTarget1.SetColorFilter(null);

                    Thread thread = new Thread(() => {
                        try
                        {
                            DeleteScorecard(voterId, 1);
                        }
                        catch
                        {
                            ParentScore.RunOnUiThread(() =>
                            {

                                // On a failed delete the tint is put back, so the button again
                                // shows the answer as selected.
                                btnSympatisantTarget1.SetColorFilter(colorSympathisant);

                                Toast.MakeText(Context, Resource.String.communicationError, ToastLength.Long).Show();


                            });
                        }
                    });
                    thread.Start();


                }


            };

            // Same toggle as the Sympathisant button, recording the Neutre answer instead.
            btnNeutreTarget1.Click += (object sender, EventArgs e) =>
            {

                if (btnNeutreTarget1.ColorFilter == null)
                {

                    //sympathisant
                    btnSympatisantTarget1.SetColorFilter(null);
                    //neutre
                    btnNeutreTarget1.SetColorFilter(colorNeutre);
                    //adversaire
                    btnAdversaireTarget1.SetColorFilter(null);

                    //update on server

                    Thread thread = new Thread(() => {
                        try
                        {
                            AddScorecard(voterId, 1, (int)ScoreAnswer.Neutre);
                        }
                        catch
                        {
                            ParentScore.RunOnUiThread(() =>
                            {
                                btnNeutreTarget1.SetColorFilter(null);
                                SetupPreviousScore(rowView, position, ParentScore.Voter_info.Targets[0].ScoreTargetId, true);


                                Toast.MakeText(Context, Resource.String.communicationError, ToastLength.Long).Show();


                            });
                        }
                    });
                    thread.Start();
                }
                else
                {
                    btnNeutreTarget1.SetColorFilter(null);

                    //update on server

                    Thread thread = new Thread(() => {
                        try
                        {
                            DeleteScorecard(voterId, 1);
                        }
                        catch
                        {
                            ParentScore.RunOnUiThread(() =>
                            {
                                btnNeutreTarget1.SetColorFilter(colorNeutre);

                                Toast.MakeText(Context, Resource.String.communicationError, ToastLength.Long).Show();


                            });
                        }
                    });
                    thread.Start();


                }



            };

            // Same toggle again, recording the Adversaire answer.
            btnAdversaireTarget1.Click += (object sender, EventArgs e) =>
            {

                if (btnAdversaireTarget1.ColorFilter == null)
                {

                    //sympathisant
                    btnSympatisantTarget1.SetColorFilter(null);
                    //neutre
                    btnNeutreTarget1.SetColorFilter(null);
                    //adversaire
                    btnAdversaireTarget1.SetColorFilter(colorAdversaire);

                    //update on server

                    Thread thread = new Thread(() => {
                        try
                        {
                            AddScorecard(voterId, 1, (int)ScoreAnswer.Adversaire);
                        }
                        catch
                        {
                            ParentScore.RunOnUiThread(() =>
                            {
                                btnAdversaireTarget1.SetColorFilter(null);

                                SetupPreviousScore(rowView, position, ParentScore.Voter_info.Targets[0].ScoreTargetId, true);

                                Toast.MakeText(Context, Resource.String.communicationError, ToastLength.Long).Show();


                            });
                        }
                    });
                    thread.Start();

                }
                else
                {
                    btnAdversaireTarget1.SetColorFilter(null);

                    //update on server



                    Thread thread = new Thread(() => {
                        try
                        {
                            DeleteScorecard(voterId, 1);
                        }
                        catch
                        {
                            ParentScore.RunOnUiThread(() =>
                            {
                                btnAdversaireTarget1.SetColorFilter(colorAdversaire);

                                Toast.MakeText(Context, Resource.String.communicationError, ToastLength.Long).Show();


                            });
                        }
                    });
                    thread.Start();


                }



            };

        }

        /// <summary>
        /// Mirrors SetupButtonTarget1 for the second target's buttons: target number 2 goes to
        /// AddScorecard and DeleteScorecard as index 1, and failure paths call SetupPreviousScore
        /// with isTaget1 false so the second group of buttons is repainted.
        /// </summary>
        void SetupButtonTarget2(View rowView, int voterId, int position)
        {
            var btnAdversaireTarget2 = rowView.FindViewById<ImageButton>(Resource.Id.buttonAdversaireTarget2);
            var btnSympatisantTarget2 = rowView.FindViewById<ImageButton>(Resource.Id.buttonSympathisantTarget2);
            var btnNeutreTarget2 = rowView.FindViewById<ImageButton>(Resource.Id.buttonNeutreTarget2);

            btnAdversaireTarget2.Focusable = false;
            btnAdversaireTarget2.FocusableInTouchMode = false;
            btnAdversaireTarget2.Clickable = true;

            btnSympatisantTarget2.Focusable = false;
            btnSympatisantTarget2.FocusableInTouchMode = false;
            btnSympatisantTarget2.Clickable = true;

            btnNeutreTarget2.Focusable = false;
            btnNeutreTarget2.FocusableInTouchMode = false;
            btnNeutreTarget2.Clickable = true;


            btnSympatisantTarget2.Click += (object sender, EventArgs e) =>
            {

                if (btnSympatisantTarget2.ColorFilter == null)
                {
                    btnSympatisantTarget2.SetColorFilter(colorSympathisant);

                    //neutre
                    btnNeutreTarget2.SetColorFilter(null);

                    //adversaire
                    btnAdversaireTarget2.SetColorFilter(null);

                    //update on server

                    Thread thread = new Thread(() => {
                        try
                        {
                            AddScorecard(voterId, 2, (int)ScoreAnswer.Sympathisant);
                        }
                        catch
                        {
                            ParentScore.RunOnUiThread(() =>
                            {

                                btnSympatisantTarget2.SetColorFilter(null);

                                SetupPreviousScore(rowView, position, ParentScore.Voter_info.Targets[1].ScoreTargetId, false);

                                Toast.MakeText(Context, Resource.String.communicationError, ToastLength.Long).Show();


                            });
                        }
                    });
                    thread.Start();
                }
                else
                {
                    btnSympatisantTarget2.SetColorFilter(null);

                    //update on server

                    Thread thread = new Thread(() => {
                        try
                        {
                            DeleteScorecard(voterId, 2);
                        }
                        catch
                        {
                            ParentScore.RunOnUiThread(() =>
                            {
                                btnSympatisantTarget2.SetColorFilter(colorSympathisant);

                                Toast.MakeText(Context, Resource.String.communicationError, ToastLength.Long).Show();


                            });
                        }
                    });
                    thread.Start();
                }


            };

            btnNeutreTarget2.Click += (object sender, EventArgs e) =>
            {

                if (btnNeutreTarget2.ColorFilter == null)
                {

                    //sympathisant
                    btnSympatisantTarget2.SetColorFilter(null);
                    //neutre
                    btnNeutreTarget2.SetColorFilter(colorNeutre);
                    //adversaire
                    btnAdversaireTarget2.SetColorFilter(null);


                    //update on server

                    Thread thread = new Thread(() => {
                        try
                        {
                            AddScorecard(voterId, 2, (int)ScoreAnswer.Neutre);
                        }
                        catch
                        {
                            ParentScore.RunOnUiThread(() =>
                            {
                                btnNeutreTarget2.SetColorFilter(null);

                                SetupPreviousScore(rowView, position, ParentScore.Voter_info.Targets[1].ScoreTargetId, false);

                                Toast.MakeText(Context, Resource.String.communicationError, ToastLength.Long).Show();


                            });
                        }
                    });
                    thread.Start();
                }
                else
                {
                    btnNeutreTarget2.SetColorFilter(null);

                    //update on server

                    Thread thread = new Thread(() => {
                        try
                        {
                            DeleteScorecard(voterId, 2);
                        }
                        catch
                        {
                            ParentScore.RunOnUiThread(() =>
                            {
                                btnNeutreTarget2.SetColorFilter(colorNeutre);

                                Toast.MakeText(Context, Resource.String.communicationError, ToastLength.Long).Show();


                            });
                        }
                    });
                    thread.Start();
                }


            };

            btnAdversaireTarget2.Click += (object sender, EventArgs e) =>
            {

                if (btnAdversaireTarget2.ColorFilter == null)
                {

                    //sympathisant
                    btnSympatisantTarget2.SetColorFilter(null);
                    //neutre
                    btnNeutreTarget2.SetColorFilter(null);
                    //adversaire
                    btnAdversaireTarget2.SetColorFilter(colorAdversaire);


                    Thread thread = new Thread(() => {
                        try
                        {
                            AddScorecard(voterId, 2, (int)ScoreAnswer.Adversaire);
                        }
                        catch
                        {
                            ParentScore.RunOnUiThread(() =>
                            {
                                btnAdversaireTarget2.SetColorFilter(null);

                                SetupPreviousScore(rowView, position, ParentScore.Voter_info.Targets[1].ScoreTargetId, false);

                                Toast.MakeText(Context, Resource.String.communicationError, ToastLength.Long).Show();


                            });
                        }
                    });
                    thread.Start();
                }
                else
                {
                    btnAdversaireTarget2.SetColorFilter(null);

                    //update on server

                    Thread thread = new Thread(() => {
                        try
                        {
                            DeleteScorecard(voterId, 2);
                        }
                        catch
                        {
                            ParentScore.RunOnUiThread(() =>
                            {
                                btnAdversaireTarget2.SetColorFilter(colorAdversaire);

                                Toast.MakeText(Context, Resource.String.communicationError, ToastLength.Long).Show();


                            });
                        }
                    });
                    thread.Start();



                }



            };
        }

        /// <summary>
        /// Saves one answer on the server, then records it locally on the first voter in
        /// ParentScore.Voter_info.Voters with the same VoterId. noTarget is 1-based: 1 selects
        /// Targets[0] and 2 selects Targets[1].
        /// </summary>
        void AddScorecard(int voterId, int noTarget, int scoreAnswer)
        {
            noTarget--;
            // If this call throws, the local lists are left unchanged and the exception reaches
            // the click handler's catch.
            MobileToProxy.SaveVoterScore(Team, Login, Password, ScoreCardBatchId, voterId, ParentScore.Voter_info.Targets[noTarget].ScoreTargetId, scoreAnswer);



            // Appends rather than replaces, so Answers and Targets stay parallel lists that may
            // hold several entries for one target, and SetupPreviousScore reads the last one. If
            // no voter matches, nothing is recorded locally.
            foreach (var v in ParentScore.Voter_info.Voters)
            {
                if (v.VoterId == voterId)
                {
                    v.Answers.Add(scoreAnswer);
                    v.Targets.Add(ParentScore.Voter_info.Targets[noTarget].ScoreTargetId);
                    break;
                }
            }
        }

        /// <summary>
        /// Deletes the answer for one voter and target on the server, then removes every local
        /// entry for that target from the matching voter's parallel Answers and Targets lists.
        /// </summary>
        void DeleteScorecard(int voterId, int noTarget)
        {
            noTarget--;

            MobileToProxy.DeleteScoreCard(Team, Login, Password, ScoreCardBatchId, voterId, ParentScore.Voter_info.Targets[noTarget].ScoreTargetId);


            foreach (var v in ParentScore.Voter_info.Voters)
            {
                if (v.VoterId == voterId)
                {

                    // After a removal, i is stepped back so the entry that shifted into slot i is
                    // checked too. Example: deleting target 5 from Targets [5, 7, 5] removes index
                    // 0, rechecks 7 at index 0, then removes the 5 now at index 1, leaving [7].
                    for (var i = 0; i < v.Answers.Count; i++)
                    {
                        if (v.Targets[i] == ParentScore.Voter_info.Targets[noTarget].ScoreTargetId)
                        {
                            v.Answers.RemoveAt(i);
                            v.Targets.RemoveAt(i);
                            i--;
                        }
                    }
                    // Only the first voter with this VoterId is changed.
                    break;
                }
            }
        }

        /// <summary>
        /// Tints the button for the voter's most recent stored answer to targetId, in the first or
        /// second target's button group as chosen by isTaget1. With no entry for the target, or an
        /// answer outside the three known values, nothing is tinted.
        /// </summary>
        void SetupPreviousScore(View rowView, int position, int targetId, bool isTaget1)
        {
            // FindLastIndex picks the newest entry because AddScorecard appends: Targets [5, 5]
            // with Answers [Neutre, Adversaire] tints Adversaire for target 5. Answers must be at
            // least as long as Targets.
            var idx = Voters[position].Targets.FindLastIndex(x => x == targetId);

            if (idx >= 0)
            {

                switch (Voters[position].Answers[idx])
                {
                    case (int)ScoreAnswer.Sympathisant:

                        if (isTaget1)
                            rowView.FindViewById<ImageButton>(Resource.Id.buttonSympathisantTarget1).SetColorFilter(colorSympathisant);
                        else
                            rowView.FindViewById<ImageButton>(Resource.Id.buttonSympathisantTarget2).SetColorFilter(colorSympathisant);
                        break;

                    case (int)ScoreAnswer.Adversaire:

                        if (isTaget1)
                            rowView.FindViewById<ImageButton>(Resource.Id.buttonAdversaireTarget1).SetColorFilter(colorAdversaire);
                        else
                            rowView.FindViewById<ImageButton>(Resource.Id.buttonAdversaireTarget2).SetColorFilter(colorAdversaire);
                        break;

                    case (int)ScoreAnswer.Neutre:

                        if (isTaget1)
                            rowView.FindViewById<ImageButton>(Resource.Id.buttonNeutreTarget1).SetColorFilter(colorNeutre);
                        else
                            rowView.FindViewById<ImageButton>(Resource.Id.buttonNeutreTarget2).SetColorFilter(colorNeutre);
                        break;

                }

            }
        }

        /// <summary>
        /// Builds the heading as HTML and converts it with Html.FromHtml so the base-score letter
        /// keeps its font color. Example: age 34, male, base score 2 gives the name, then ( 34, the
        /// years-old text, / , the male text, / and a colored S ).
        /// </summary>
        ISpanned SetVoterName(int position)
        {
            StringBuilder voterBuilder = new StringBuilder(Voters[position].Name);
            voterBuilder.Append(" ( ");

            //birthday
            bool isAlmostMinor = false;
            if (!string.IsNullOrEmpty(Voters[position].BirthDate))
            {
                // DateTime.Parse throws if BirthDate does not parse under the current culture. A
                // birth date exactly equal to 1900-01-01 hides the age even when Age is non-zero.
                if (DateTime.Compare(DateTime.Parse(Voters[position].BirthDate), DateTime.Parse("1900-01-01")) == 0)
                    isAlmostMinor = true;
            }
            // An Age of 0 is not shown; when the age is shown, the separator is added after it,
            // before the sex text.
            if (Voters[position].Age != 0 && isAlmostMinor == false)
            {
                voterBuilder.Append(Voters[position].Age);
                voterBuilder.Append(" ");
                voterBuilder.Append(Context.GetString(Resource.String.ScorePageYearsOld));
                voterBuilder.Append(" / ");
            }

            //sex
            switch (Voters[position].Sexe)
            {
                // An unrecognized Sexe value adds nothing to the heading.
                case (int)VoterSex.Male:
                    voterBuilder.Append(Context.GetString(Resource.String.ScorePageMale));
                    break;
                case (int)VoterSex.Female:
                    voterBuilder.Append(Context.GetString(Resource.String.ScorePageFemale));
                    break;
                case (int)VoterSex.Other:
                    voterBuilder.Append(Context.GetString(Resource.String.ScorePageOthers));
                    break;
                default:
                    break;
            }

            //base score
            if (Voters[position].BaseScore != null)
            {
                // BaseScore is nullable, and null omits this whole segment; otherwise its sign
                // picks the letter: below zero gives A, zero gives I, above zero gives S.
                voterBuilder.Append(" / ");

                if (Voters[position].BaseScore < 0)
                {
                    voterBuilder.Append("<font color='#FF0000'>A</font>");
                }
                else if (Voters[position].BaseScore == 0)
                {
                    voterBuilder.Append("<font color='#FDF569'>I</font>");
                }
                else if (Voters[position].BaseScore > 0)
                {
                    voterBuilder.Append("<font color='#008000'>S</font>");
                }
            }


            voterBuilder.Append(" ) ");

            var result = Html.FromHtml(voterBuilder.ToString());
            voterBuilder.Clear();
            return result;
        }
    }
}
