/*
 * Launcher login screen. OnCreate hides the progress bar and the update notice, checks the app's
 * version name against the proxy on a background thread, and pre-fills the team from the "ElraLix"
 * preferences. ConnectUser swaps the login button for the progress bar and verifies the
 * credentials on a background thread. On success it stores the team and opens LstPointage with the
 * team, login and password as extras. Every exception from the proxy calls becomes a
 * connectionerror toast.
 */
using System;
using System.Linq;
using System.Text;

using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;

using ElraLix.Mobile.Common;
using Android.Preferences;
using ElraLix.Mobile.Common.Requests;
using Newtonsoft.Json;
using Android.Content.PM;

namespace ElraLix.Mobile.UI.Droid
{
    [Activity(Label = "@string/ApplicationName", MainLauncher = true, Icon = "@drawable/icon", ConfigurationChanges = Android.Content.PM.ConfigChanges.Locale)]
    public class MainActivity : Activity
    {
        private ProgressBar progress;
        /// <summary>
        /// Read from the package's own info in OnCreate before any handler can run; both the
        /// version check and each login send it as the parameters header.
        /// </summary>
        private string versionName;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // Set our view from the "main" layout resource
            SetContentView(Resource.Layout.Main);

            EditText txtLogin = FindViewById<EditText>(Resource.Id.txtLogin);
            EditText txtPassword = FindViewById<EditText>(Resource.Id.txtPassword);
            EditText txtTeam = FindViewById<EditText>(Resource.Id.txtTeamUsername);
            ImageButton btnLogin = FindViewById<ImageButton>(Resource.Id.btnLogin);

            

            TextView txtUpdateMessage = this.FindViewById<TextView>(Resource.Id.updateMessageText);
            progress = FindViewById<ProgressBar>(Resource.Id.progress_loading);
            progress.Visibility = ViewStates.Gone;
            txtUpdateMessage.Visibility = ViewStates.Gone;

            // Number de version de l'application
            versionName = this.ApplicationContext.PackageManager.GetPackageInfo(this.ApplicationContext.PackageName, 0).VersionName;
 
            (new Java.Lang.Thread(() =>
            {
                // A false reply shows the update notice and a dialog; a true reply shows nothing.
                try
                {
                    // Vérifie s'il y a une mise à jour dispo
                    if(!MobileToProxy.VerifyVersion(versionName))
                    {
                        RunOnUiThread(() =>
                        {
                            
                            
                            txtUpdateMessage.Visibility = ViewStates.Visible;
                            txtUpdateMessage.SetAllCaps(true);

                            AlertDialog.Builder alert = new AlertDialog.Builder(this);
                            alert.SetTitle(Resource.String.newversion);
                            alert.SetMessage(Resource.String.newversiontext);
                            // Not cancelable, so only the neutral button closes it; Android
                            // dismisses the dialog after that button's handler runs.
                            alert.SetCancelable(false);
                            alert.SetNeutralButton(Android.Resource.String.Ok, (object sender, DialogClickEventArgs args) =>
                            {
                                this.CloseContextMenu();
                            });
                            alert.Create().Show();
                            
                        });
                    }

                }
                catch
                {
                    // A failed version check shows only a short toast, and the login form stays
                    // usable.
                    RunOnUiThread(() =>
                    {
                        Toast.MakeText(this.ApplicationContext, Resource.String.connectionerror, ToastLength.Short).Show();
                    });
                }
            })).Start();
            

            // ConnectUser writes the team to this named file after a successful login. LstPointage
            // uses the default preferences, which are a separate store.
            var prefs = Android.App.Application.Context.GetSharedPreferences("ElraLix", FileCreationMode.Private);
            // On met les anciennes valeurs dans le formulaire.
            string teamPref = prefs.GetString(Resource.String.team.ToString(), null);
            // For example, a saved team "north" fills the team field and puts focus on login; with
            // no saved team, focus starts on the team field.
            if (teamPref != null && teamPref.Length > 0)
            {
                txtTeam.Text = teamPref;
                txtLogin.RequestFocus();
            }
            else
            {
                txtTeam.RequestFocus();
            }

            // Lors d'une action du clavier sur le champ password, connecter l'utilisateur
            txtPassword.EditorAction += ConnectUser;
            // Lorsqu'on clique sur le logo connecter l'utilisateur
            btnLogin.Click += ConnectUser;
        }

        /// <summary>
        /// Runs for any editor action on the password field, since no action id is checked, and for
        /// clicks on the login button.
        /// </summary>
        private void ConnectUser(object sender, EventArgs e)
        {
            EditText txtLogin = FindViewById<EditText>(Resource.Id.txtLogin);
            EditText txtPassword = FindViewById<EditText>(Resource.Id.txtPassword);
            EditText txtTeam = FindViewById<EditText>(Resource.Id.txtTeamUsername);
            ImageButton btnLogin = FindViewById<ImageButton>(Resource.Id.btnLogin);

            ISharedPreferences prefs = Android.App.Application.Context.GetSharedPreferences("ElraLix", FileCreationMode.Private);
            // Read once before the worker starts, then compared after a successful login to decide
            // whether to rewrite the preference.
            string team = prefs.GetString(Resource.String.team.ToString(), null);

            this.progress.Visibility = ViewStates.Visible;
            // The button stays hidden, so it cannot be clicked again until the worker's final
            // RunOnUiThread shows it.
            btnLogin.Visibility = ViewStates.Gone;

            // Pour enlever le clavier
            var inputMgr = (Android.Views.InputMethods.InputMethodManager)GetSystemService(Android.Content.Context.InputMethodService);
            // Hides the on-screen keyboard so the result toast and progress bar are not covered.
            inputMgr.HideSoftInputFromWindow(txtPassword.WindowToken, Android.Views.InputMethods.HideSoftInputFlags.None);

            (new Java.Lang.Thread(() =>
            {
                try
                {
                    // On essaye la connection
                    bool connect = false;
                    // An empty login or password skips the network call and falls through to the
                    // errorconnection toast; an empty team is still sent.
                    if (txtLogin.Text != "" && txtPassword.Text != "")
                    {
                        // Returns the proxy's true or false. An exception jumps to the catch and
                        // gives the connectionerror toast instead.
                        connect = MobileToProxy.VerifyLogin(txtTeam.Text, txtLogin.Text, txtPassword.Text, this.versionName);
                        if (connect)
                        {
                            // Si on est connecté et que les valeurs ne sont pas les mêmes que ceux déjà dans preferences on met à jour.
                            if (team == null || team.Length == 0 || team != txtTeam.Text)
                            {
                                // Runs only when the stored team is missing or different; for
                                // example, saved "north" and typed "south" is rewritten, while
                                // typed "north" writes nothing. Commit writes synchronously, here
                                // on the worker thread.
                                ISharedPreferencesEditor prefEditor = prefs.Edit();
                                prefEditor.PutString(Resource.String.team.ToString(), txtTeam.Text);
                                prefEditor.Commit();
                            }
                        }
                    }

                    if (connect)
                    {
                        // LstPointage reads these three extras with the same numeric-id keys.
                        Intent lstPointage = new Intent(this, typeof(LstPointage));
                        lstPointage.PutExtra(Resource.String.team.ToString(), txtTeam.Text);
                        lstPointage.PutExtra(Resource.String.username.ToString(), txtLogin.Text);
                        lstPointage.PutExtra(Resource.String.password.ToString(), txtPassword.Text);
                        StartActivity(lstPointage);
                        OverridePendingTransition(Resource.Animation.slide_in, Resource.Animation.slide_out);
                    }
                    else
                    {
                        RunOnUiThread(() =>
                        {
                            Toast.MakeText(this.ApplicationContext, Resource.String.errorconnection, ToastLength.Short).Show();
                        });
                    }
                }
                catch
                {
                    RunOnUiThread(() =>
                    {
                        Toast.MakeText(this.ApplicationContext, Resource.String.connectionerror, ToastLength.Short).Show();
                    });
                }

                // Runs after every outcome (success, refused login or exception), so coming back
                // to this screen shows the button again.
                RunOnUiThread(() =>
                {
                    progress.Visibility = ViewStates.Gone;
                    btnLogin.Visibility = ViewStates.Visible;
                });
            })).Start();
        }
    }
}
