using System;
using Xunit;

namespace ElraLix.Mobile.Tests
{
    /// <summary>The branches that the jobs rest on: refusals, errors and the turned screen.</summary>
    public class BranchTests : Phone
    {
        const string ConnectionError = "toast: Impossible de joindre le serveur. Vérifiez votre connexion.";
        const string LoginError = "toast: Équipe, nom d'utilisateur ou mot de passe invalide";

        [Fact]
        public void OutdatedVersionShowsTheUpdateMessageAndDialog()
        {
            // The data file must hold "CurrentVersion": "1.0" written exactly so, or Replace
            // changes nothing and no update is shown.
            ChangeData(data => data.Replace("\"CurrentVersion\": \"1.0\"", "\"CurrentVersion\": \"1.1\""));
            string screen = Open();
            Assert.Contains("updateMessageText TextView \"UNE NOUVELLE VERSION DE L'APPLICATION EST DISPONIBLE\"\n", screen);
            Assert.Contains("dialog: Nouvelle version | Une nouvelle version d'ElraLix est disponible. Veuillez mettre l'application à jour. [neutral: OK]", screen);

            // Pressing the dialog's neutral button must close it.
            Assert.DoesNotContain("dialog:", Run("dialog neutral"));
        }

        [Fact]
        public void SignInRefusedForAWrongPasswordOrAnEmptyField()
        {
            Open();
            string screen = Run("type txtTeamUsername equipe-nord", "type txtLogin agent", "type txtPassword faux", "click btnLogin");
            Assert.Contains("(MainActivity)", screen);
            Assert.Contains(LoginError, screen);
            Assert.Contains("btnLogin ImageButton\n", screen);

            // A bare "type" empties the field. The team keeps its earlier value, so this attempt
            // fails only on the empty login.
            screen = Run("type txtLogin", "type txtPassword secret", "click btnLogin");
            Assert.Contains("(MainActivity)", screen);
            Assert.Contains(LoginError, screen);
        }

        [Fact]
        public void UnreachableProxyShowsTheConnectionError()
        {
            // FreePort releases its port before answering, so nothing listens there. This
            // overrides the proxy address the constructor set.
            Environment.SetEnvironmentVariable("ELRALIX_PROXY_URL", "http://127.0.0.1:" + FreePort() + "/");
            Assert.Contains(ConnectionError, Open());

            string screen = Run("type txtTeamUsername equipe-nord", "type txtLogin agent", "type txtPassword secret", "click btnLogin");
            Assert.Contains("(MainActivity)", screen);
            Assert.Contains(ConnectionError, screen);
        }

        [Fact]
        public void TeamWithoutBatchShowsTheNoDataText()
        {
            // Replace changes every such entry, so the team signed in as equipe-nord is left with
            // no batch.
            ChangeData(data => data.Replace("\"Team\": \"equipe-nord\"", "\"Team\": \"equipe-sud\""));
            string screen = SignIn();
            Assert.Contains("(LstPointage)", screen);
            Assert.Contains("txtNoData TextView \"Aucun lot de pointage\"\n", screen);
        }

        [Fact]
        public void BatchWithoutVotersToastsAndCloses()
        {
            SignIn();
            // Item 2 is the batch that has no voters in the data file.
            string screen = Run("item 2");
            Assert.Contains("toast: Aucun électeur", screen);
            Assert.Contains("(LstPointage)", screen);
        }

        [Fact]
        public void VoterFormChecksRequiredFieldsAndFormats()
        {
            SignIn();
            Run("item 0", "click fab", "type txtFirstName Aimé", "type txtLastName Dion");
            Assert.Contains("toast: Veuillez remplir les champs obligatoires (*)", Run("click btnAdd"));

            // With a gender chosen, the required fields pass and the format checks are reached.
            // Each later step empties the previous bad field, so only one fault is present at a
            // time.
            Run("select txtGender 1");
            Assert.Contains("toast: Courriel invalide.", Run("type txtEmail aime@exemple", "click btnAdd"));
            Assert.Contains("toast: Téléphone invalide.", Run("type txtEmail", "type txtPhoneHome 555-1234", "click btnAdd"));
            Assert.Contains("toast: Cellulaire invalide.", Run("type txtPhoneHome", "type txtPhoneCell (418 555-0100", "click btnAdd"));
            Assert.Contains("toast: Date de naissance invalide.", Run("type txtPhoneCell", "type txtYOB 1980-13-45", "click btnAdd"));
            // A well-formed date in the future is refused as well.
            Assert.Contains("toast: Date de naissance invalide.", Run("type txtYOB 2999-01-01", "click btnAdd"));
            // The form is still open, so nothing was added.
            Assert.Contains("(VoterInfo)", Run("show"));
        }

        [Fact]
        public void ScoreRefusedByTheProxyIsUndone()
        {
            SignIn();
            Run("item 0", "select StreetSpinner 2");
            // The list was loaded from the working address first. Only the scores go to the refus/
            // path.
            Environment.SetEnvironmentVariable("ELRALIX_PROXY_URL", ProxyUrl + "refus/");

            string screen = Run("click 0 buttonSympathisantTarget1");
            Assert.Contains("toast: Le pointage n'a pas pu être enregistré", screen);
            // Row 0 had no filter before the click and must not keep one.
            Assert.DoesNotContain("filter #9600FF00", Row(screen, 0));

            screen = Run("click 1 buttonSympathisantTarget1");
            Assert.Contains("toast: Le pointage n'a pas pu être enregistré", screen);
            // Row 1 still shows the filter after the refused click, so undoing restores the
            // earlier state rather than clearing it.
            Assert.Contains("buttonSympathisantTarget1 ImageButton filter #9600FF00", Row(screen, 1));
        }

        [Fact]
        public void TurnedVotersScreenKeepsStreetAndAddressThenOpensAVoter()
        {
            SignIn();
            // The rotation comes after the street choice and btnNext, so the chosen street (marked
            // *) and the reached address must survive it.
            string screen = Run("item 0", "select StreetSpinner 2", "click btnNext", "rotate");
            Assert.Contains("StreetSpinner Spinner items: Avenue des Érables | Boulevard Champlain | *Rue de l'Église", screen);
            Assert.Contains("LstText TextView \"15 Rue de l'Église\"", screen);

            screen = Run("item 0");
            Assert.Contains("(VoterInfo)", screen);
            Assert.Contains("txtFirstName EditText \"Zoé\"", screen);
        }
    }
}
