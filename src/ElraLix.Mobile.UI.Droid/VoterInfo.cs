/*
 * Shows a form for adding a new voter or editing an existing one, chosen by which JSON extra the
 * starting intent carries. OnCreate reads the credentials, deserializes the Voter and fills the
 * form; the add button runs ValidateField, may ask a question about the moved flag, then calls
 * SaveVoter. SaveVoter copies the form into the shared Voter property on a background thread,
 * sends it through MobileToProxy.SaveVoter, and returns the saved voter as JSON to the calling
 * activity under the same extra key it arrived with. Cancel returns a canceled result with an
 * empty intent.
 */
using System;
using System.Threading;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Preferences;
using Android.Widget;
using Android.Graphics;
using Android.Util;
using Android.OS;
using Android.Text;
using Android.Text.Style;

using Newtonsoft.Json;

using ElraLix.Mobile.Common;
using ElraLix.Mobile.Common.Requests;
using ElraLix.Mobile.Common.Tools;

namespace ElraLix.Mobile.UI.Droid
{
	/// <summary>
	/// Declaring Locale as a handled configuration change keeps Android from recreating the
	/// activity, and so from losing the typed form data, when the locale changes.
	/// </summary>
	[Activity(Label = "VoterInfo", ConfigurationChanges=ConfigChanges.Locale)]
	public class VoterInfo : Activity
	{
		string Team { get; set; }
		string Login { get; set; }
		string Password { get; set; }
		int ScoreCardBatchId { get; set; }
		/// <summary>
		/// Set from the intent JSON in OnCreate, edited field by field in SaveVoter, then replaced
		/// by the object the server call returns.
		/// </summary>
		Voter Voter { get; set; }
		/// <summary>
		/// Selects the result extra key and the success toast in SaveVoter.
		/// </summary>
		bool IsInsertMode { get; set; }



		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			SetContentView(Resource.Layout.activity_voter_info);

			ISharedPreferences preferences = PreferenceManager.GetDefaultSharedPreferences(this);
			// Preference and extra keys are the resource ids turned into strings, so the code that
			// stores these values must use the same ids.
			Team = preferences.GetString(Resource.String.team.ToString(), "");
			Login = preferences.GetString(Resource.String.username.ToString(), "");
			Password = Intent.GetStringExtra(Resource.String.password.ToString()) ?? "";
			ScoreCardBatchId = Intent.GetIntExtra(Resource.String.scorecard_id.ToString(), 0);


			SetRequiredField(FindViewById<TextView>(Resource.Id.lblFirstName), this.GetString(Resource.String.first_name));
			SetRequiredField(FindViewById<TextView>(Resource.Id.lblLastName), this.GetString(Resource.String.last_name));
			SetRequiredField(FindViewById<TextView>(Resource.Id.lblSex), this.GetString(Resource.String.sex));
			SetRequiredField(FindViewById<TextView>(Resource.Id.txtStreetLbl), this.GetString(Resource.String.street));
			SetRequiredField(FindViewById<TextView>(Resource.Id.txtCity), this.GetString(Resource.String.city));

			EditText txtCivicNumber = FindViewById<EditText>(Resource.Id.txtCivicNumber);
			EditText txtStreet = FindViewById<EditText>(Resource.Id.txtStreet);
			EditText txtAppartment = FindViewById<EditText>(Resource.Id.txtAppartment);
			EditText txtPostCode = FindViewById<EditText>(Resource.Id.txtPostCode);

			CheckBox chkIsMoved = FindViewById<CheckBox>(Resource.Id.chkIsMoved);
			Button btnAdd = FindViewById<Button>(Resource.Id.btnAdd);
			Button btnCancel = FindViewById<Button>(Resource.Id.btnCancel);

			Spinner txtGender = FindViewById<Spinner>(Resource.Id.txtGender);
			txtGender.Adapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, this.Resources.GetStringArray(Resource.Array.Gender));

			// The presence of the add_voter_screen extra alone selects insert mode; otherwise the
			// voter_edit_screen extra must hold the voter JSON.
			if (Intent.GetStringExtra(Resource.String.add_voter_screen.ToString()) != null)
			{
				IsInsertMode = true;
				Voter = JsonConvert.DeserializeObject<Voter>(Intent.GetStringExtra(Resource.String.add_voter_screen.ToString()));

				Title = this.GetString(Resource.String.add_voter_screen);

				btnAdd.Text = this.GetString(Resource.String.add_voter);
				// A voter being added cannot already be flagged as moved, so the checkbox is
				// hidden.
				chkIsMoved.Visibility = Android.Views.ViewStates.Gone;
			}
			else
			{
				IsInsertMode = false;
				Voter = JsonConvert.DeserializeObject<Voter>(Intent.GetStringExtra(Resource.String.voter_edit_screen.ToString()));
				Title = this.GetString(Resource.String.voter_edit_screen);
				btnAdd.Text = this.GetString(Resource.String.ask_update_info_button);

				EditText txtFirstName = FindViewById<EditText>(Resource.Id.txtFirstName);
				EditText txtLastName = FindViewById<EditText>(Resource.Id.txtLastName);
				EditText txtEmail = FindViewById<EditText>(Resource.Id.txtEmail);
				EditText txtPhoneHome = FindViewById<EditText>(Resource.Id.txtPhoneHome);
				EditText txtPhoneCell = FindViewById<EditText>(Resource.Id.txtPhoneCell);
				EditText txtYOB = FindViewById<EditText>(Resource.Id.txtYOB);
				EditText txtComment = FindViewById<EditText>(Resource.Id.txtComment);

				txtFirstName.Text = Voter.FirstName;
				txtLastName.Text = Voter.LastName;
				if (!string.IsNullOrEmpty(Voter.BirthDate) && DateTime.Compare(DateTime.Parse(Voter.BirthDate), DateTime.Parse("1900-01-01")) == 0)
				{
					//keep empty, if date is '1900-01-01', that mean we dont have the info
				}
				else
					txtYOB.Text = Voter.BirthDate;
				
				txtEmail.Text = Voter.Email;
				// Dashes are stripped so the field shows digits only; SaveVoter reformats the
				// number through Validator.IsValidPhone.
				txtPhoneHome.Text = (Voter.PhoneHome ?? "").Replace("-","");
				txtPhoneCell.Text = (Voter.CellPhone ?? "").Replace("-","");
				// Sexe is used as the spinner position, matching SaveVoter, which stores
				// SelectedItemId, equal to the position for an ArrayAdapter.
				txtGender.SetSelection(Voter.Sexe);
				chkIsMoved.Checked = Voter.IsMoved;
				txtComment.Text = Voter.Comment;

				txtCivicNumber.Enabled = true;
				txtPostCode.Enabled = true;
				txtAppartment.Enabled = true;
			}

			btnCancel.Click += BtnCancel_Click;
			
			btnAdd.Click += BtnAdd_Click;

			// Address fields are filled in both modes, so an insert can start with an address
			// already supplied in the incoming JSON.
			txtStreet.Text = Voter.StreetName;
			txtCivicNumber.Text = Voter.CivicNumber;
			txtPostCode.Text = Voter.PostalCode;
			txtAppartment.Text = Voter.Appartment;
		}


		void BtnCancel_Click (object sender, EventArgs e)
		{
			this.SetResult (Result.Canceled, new Intent ());
			this.Finish ();
		}


		void BtnAdd_Click(object sender, System.EventArgs e)
		{
			//validate all field
			if (this.ValidateField())
			{
				CheckBox chkIsMoved = FindViewById<CheckBox>(Resource.Id.chkIsMoved);
				// Reset before asking, so IsMoved is true only when the user confirms with yes; if
				// the box is unchecked, the voter is saved as not moved.
				Voter.IsMoved = false;

				if (chkIsMoved.Checked)
				{
					Android.App.AlertDialog.Builder alert = new Android.App.AlertDialog.Builder(this);
					alert.SetTitle(Resource.String.is_moved_alert);
					alert.SetMessage(Resource.String.is_moved_alert_message);

					alert.SetPositiveButton(Resource.String.yes, (senderAlert, args) =>
						{
							Voter.IsMoved = true;
							this.SaveVoter();
						});

					alert.SetNegativeButton(Resource.String.no, (senderAlert, args) =>
						{
							this.SaveVoter();
						});

					// SaveVoter runs only from a dialog button, so closing the dialog without
					// answering saves nothing.
					alert.Create().Show();

				}
				else
					this.SaveVoter();
			}
		}

		private void SaveVoter()
		{
			// Not cancelable, so the user cannot touch the form until the background thread
			// dismisses the dialog.
			ProgressDialog progress = new ProgressDialog(this) { Indeterminate = true };
			progress.SetProgressStyle(ProgressDialogStyle.Spinner);
			progress.SetMessage(ApplicationContext.GetString(Resource.String.information_search));
			progress.SetCancelable(false);
			progress.Show();

			Thread thread = new Thread(() =>
				{
					try
					{
						EditText txtFirstName = FindViewById<EditText>(Resource.Id.txtFirstName);
						EditText txtLastName = FindViewById<EditText>(Resource.Id.txtLastName);
						Spinner txtGender = FindViewById<Spinner>(Resource.Id.txtGender);
						EditText txtCivicNumber = FindViewById<EditText>(Resource.Id.txtCivicNumber);
						EditText txtPostCode = FindViewById<EditText>(Resource.Id.txtPostCode);
						var txtComment = FindViewById<EditText>(Resource.Id.txtComment).Text.Trim();
						var txtYOB = FindViewById<EditText>(Resource.Id.txtYOB).Text.Trim();
						var txtEmail = FindViewById<EditText>(Resource.Id.txtEmail).Text.Trim();
						var txtPhoneHome = FindViewById<EditText>(Resource.Id.txtPhoneHome).Text.Trim();
						// The formatted number from the out parameter replaces the trimmed text;
						// the return value is ignored because ValidateField has already rejected
						// bad numbers.
						Validator.IsValidPhone(txtPhoneHome, out txtPhoneHome);
						var txtPhoneCell = FindViewById<EditText>(Resource.Id.txtPhoneCell).Text.Trim();
						Validator.IsValidPhone(txtPhoneCell, out txtPhoneCell);
						var txtAppartment = FindViewById<EditText>(Resource.Id.txtAppartment).Text.Trim();

					 	Voter.FirstName = txtFirstName.Text.Trim();
						Voter.LastName = txtLastName.Text.Trim();
						// ValidateField requires position greater than 0, so the stored value is
						// at least 1.
						Voter.Sexe = (int)txtGender.SelectedItemId;
						Voter.CivicNumber = txtCivicNumber.Text.Trim();
						Voter.PostalCode = txtPostCode.Text.Trim();

						// Optional fields left blank are sent as null rather than as empty
						// strings.
						Voter.Email = txtEmail.Length == 0 ? null : txtEmail;
						Voter.PhoneHome = txtPhoneHome.Length == 0 ? null : txtPhoneHome;
						Voter.CellPhone = txtPhoneCell.Length == 0 ? null : txtPhoneCell;
						Voter.Appartment = txtAppartment.Length == 0 ? null : txtAppartment;
						Voter.BirthDate = txtYOB.Length == 0 ? null : txtYOB;
						Voter.Comment = txtComment.Length == 0 ? null : txtComment;

						// The server's copy replaces the local Voter, so the caller receives
						// whatever the server returns, such as values it assigned itself.
						Voter = MobileToProxy.SaveVoter(Team, Login, Password, Voter, ScoreCardBatchId);
				
						Intent returnIntent = new Intent();
						if (IsInsertMode)
							returnIntent.PutExtra(Resource.String.add_voter_screen.ToString(), JsonConvert.SerializeObject(Voter));
						else
							returnIntent.PutExtra(Resource.String.voter_edit_screen.ToString(), JsonConvert.SerializeObject(Voter));

						// The result is set before Finish so that the calling activity receives
						// it.
						this.SetResult(Result.Ok, returnIntent);

						this.Finish();

						// The dialog and toast must be handled on the UI thread; Finish has
						// already been requested, and the toast still appears because it uses the
						// application context.
						RunOnUiThread(() => 
							{
								progress.Dismiss();

								if (IsInsertMode)
									Toast.MakeText(this.ApplicationContext, Resource.String.insert_voter_success, ToastLength.Long).Show();
								else
									Toast.MakeText(this.ApplicationContext, Resource.String.upd_voter_success, ToastLength.Long).Show();
							});
					}
					catch
					{
						RunOnUiThread(() => 
							{
								progress.Dismiss();
								Toast.MakeText(this.ApplicationContext, Resource.String.unable_to_reach_server, ToastLength.Long).Show();
							});
					}
				});

			thread.Start();
		}

		/// <summary>
		/// Returns true only when every required field is filled and every optional field that was
		/// filled is well formed. Otherwise it shows one toast and returns false.
		/// </summary>
		private bool ValidateField()
		{
			EditText txtFirstName = FindViewById<EditText>(Resource.Id.txtFirstName);
			EditText txtLastName = FindViewById<EditText>(Resource.Id.txtLastName);
			Spinner txtGender = FindViewById<Spinner>(Resource.Id.txtGender);
			EditText txtEmail = FindViewById<EditText>(Resource.Id.txtEmail);
			EditText txtPhoneHome = FindViewById<EditText>(Resource.Id.txtPhoneHome);
			EditText txtPhoneCell = FindViewById<EditText>(Resource.Id.txtPhoneCell);
			EditText txtYOB = FindViewById<EditText>(Resource.Id.txtYOB);
			EditText txtCivicNumber = FindViewById<EditText>(Resource.Id.txtCivicNumber);
			EditText txtPostCode = FindViewById<EditText>(Resource.Id.txtPostCode);

			// Spinner position 0 counts as no choice made. The postal code must pass the validator
			// and cannot be blank.
			if (!string.IsNullOrEmpty(txtFirstName.Text) &&
				!string.IsNullOrEmpty(txtLastName.Text) &&
				txtGender.SelectedItemPosition > 0 &&
				!string.IsNullOrEmpty(txtCivicNumber.Text) &&
				Validator.IsValidPostalCode(txtPostCode.Text))
			{				
				// Format errors are collected so one toast reports all of them; for example, a bad
				// email and a bad home phone give the email message, a space, then the phone
				// message.
				string msgErreur = "";

				//validate email
				if (!string.IsNullOrEmpty(txtEmail.Text))
				{
					if (!Validator.IsValidEmail(txtEmail.Text))
						msgErreur = msgErreur + this.GetString(Resource.String.invalid_email_format) + " ";
				}

				string formattedPhone;
				//validate phone
				if (!string.IsNullOrEmpty(txtPhoneHome.Text))
				{
					if (!Validator.IsValidPhone(txtPhoneHome.Text, out formattedPhone))
						msgErreur += this.GetString(Resource.String.invalid_phone_format);
				}

				//validate cellphone
				if (!string.IsNullOrEmpty(txtPhoneCell.Text))
				{
					if (!Validator.IsValidPhone(txtPhoneCell.Text, out formattedPhone))
						msgErreur += this.GetString(Resource.String.invalid_cellphone_format);
				}

				//validate date format
				if (!string.IsNullOrEmpty(txtYOB.Text))
				{
					// A year of birth must parse as a date and must not be later than today; a
					// date equal to today is accepted.
					if (!Validator.IsValidDate(txtYOB.Text) || Convert.ToDateTime(txtYOB.Text) > DateTime.Now.Date)
						msgErreur += this.GetString(Resource.String.invalid_date_format);
				}

				if (msgErreur != "")
				{
					Toast.MakeText(this.ApplicationContext, msgErreur, ToastLength.Long).Show();
					return false;
				}
				return true;
			}
			else
			{
				// Any missing required field gives this single message, and the optional fields
				// are not checked.
				Toast.MakeText(this.ApplicationContext, this.GetString(Resource.String.mandatory_field_blank), ToastLength.Long).Show();
				return false;
			}
		}

		/// <summary>
		/// Appends a red " *" to a label to mark the field as required. For the text "Nom", start
		/// is 3 and end is 5, so only the space and asterisk are colored.
		/// </summary>
		private void SetRequiredField(TextView textView, string text)
		{
			string strRequired = " *";

			var builder = new SpannableStringBuilder();
			builder.Append(text);
			int start = builder.Length();
			builder.Append(strRequired);
			int end = builder.Length();

			// ExclusiveExclusive keeps the red span from growing onto text inserted later at
			// either of its edges.
			builder.SetSpan(new ForegroundColorSpan(new Color(255, 0, 0)), start, end, SpanTypes.ExclusiveExclusive);
			textView.SetText(builder, TextView.BufferType.Spannable);
		}
	}
}
