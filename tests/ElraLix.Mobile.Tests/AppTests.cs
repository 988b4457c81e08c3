using System;
using ElraLix.Mobile.Common.Requests;
using Xunit;

namespace ElraLix.Mobile.Tests
{
    /// <summary>The app's jobs, each from MainActivity on the device against the proxy stand-in.</summary>
    public class AppTests : Phone
    {
        const string Sympathisant = "filter #9600FF00";

        [Fact]
        public void OpeningTheAppChecksItsVersion()
        {
            string screen = Open();

            Assert.StartsWith("== ElraLix  (MainActivity)", screen);
            Assert.Contains("updateMessageText TextView \"Une nouvelle version de l'application est disponible\" gone", screen);
            Assert.DoesNotContain("dialog:", screen);
            Assert.DoesNotContain("toast:", screen);
        }

        [Fact]
        public void SignInByTheKeyboardRemembersTheTeam()
        {
            Open();
            string screen = Run("type txtTeamUsername equipe-nord", "type txtLogin agent", "type txtPassword secret", "editor txtPassword");
            Assert.Contains("(LstPointage)", screen);

            screen = Run("restart");
            Assert.Contains("(MainActivity)", screen);
            Assert.Contains("txtTeamUsername EditText \"equipe-nord\"", screen);
            Assert.Contains("txtLogin EditText \"\"", screen);
        }

        [Fact]
        public void BatchListCountsRefreshesAndGoesUp()
        {
            string screen = SignIn();
            Assert.Contains("(LstPointage)", screen);
            Assert.Contains("ScoreCardBatchName TextView \"Quartier Saint-Sauveur, pointage du printemps\"\n"
                + "    ScoreCardNbScoredAndNotScored TextView \"Pointés: 2, Non pointés: 4\"", screen);
            Assert.Contains("txtNoData TextView \"Aucun lot de pointage\" gone", screen);
            Assert.DoesNotContain("secret", Run("prefs"));

            // another agent scores a voter of the batch meanwhile
            MobileToProxy.SaveVoterScore("equipe-nord", "agent", "secret", 1, 103, 11, 1);
            Assert.Contains("refused: refresher is disabled", Device.Device.Run("scroll 1") + Device.Device.Run("pull refresher"));
            screen = Run("scroll 0", "pull refresher");
            Assert.Contains("\"Pointés: 3, Non pointés: 3\"", screen);

            screen = Run("menu home");
            Assert.Contains("(MainActivity)", screen);
            string prefs = Run("prefs");
            Assert.DoesNotContain("username", prefs);
            Assert.Contains("ElraLix: team = equipe-nord", prefs);
        }

        [Fact]
        public void VotersOfABatchByStreetAddressAndParity()
        {
            SignIn();
            string screen = Run("item 0");
            Assert.Contains("== Quartier Saint-Sauveur, pointa...  [Up]  (Score)", screen);
            Assert.Contains("StreetSpinner Spinner items: *Avenue des Érables | Boulevard Champlain | Rue de l'Église", screen);
            Assert.Contains("voterName TextView \"Jérôme Gagnon ( Homme / A ) \"", screen);

            screen = Run("select StreetSpinner 2");
            Assert.Contains("LstText TextView \"12 Rue de l'Église\"", screen);
            Assert.Contains("btnPrev ImageButton invisible", screen);
            Assert.Matches("voterName TextView \"François Côté \\( \\d+ ans / Homme / I \\) \"", Row(screen, 0));
            Assert.Matches("voterName TextView \"Hélène Côté \\( \\d+ ans / Femme / S \\) \"", Row(screen, 1));

            screen = Run("click btnNext", "click btnNext");
            Assert.Contains("LstText TextView \"15 Rue de l'Église, app. 2\"", screen);
            Assert.Contains("btnNext ImageButton invisible", screen);
            screen = Run("click btnPrev");
            Assert.Contains("voterName TextView \"Zoé Bélanger ( Autre ) \"", screen);

            screen = Run("menu action_sortingPairNumbers");
            Assert.Contains("action_sortingPairNumbers \"Numéros pairs\" (checked)", screen);
            Assert.Contains("LstText TextView \"12 Rue de l'Église\"", screen);
            Assert.Contains("btnNext ImageButton invisible", screen);
            screen = Run("menu action_sortingOddNumbers");
            Assert.Contains("LstText TextView \"15 Rue de l'Église\"", screen);
            Assert.Contains("btnNext ImageButton\n", screen);
        }

        [Fact]
        public void ScoreIsSavedShownAgainAndCleared()
        {
            SignIn();
            Run("item 0", "select StreetSpinner 2");
            string screen = Run("click 0 buttonSympathisantTarget1");
            Assert.Contains("buttonSympathisantTarget1 ImageButton " + Sympathisant, Row(screen, 0));

            screen = Run("back", "item 0", "select StreetSpinner 2");
            Assert.Contains("buttonSympathisantTarget1 ImageButton " + Sympathisant, Row(screen, 0));
            Assert.Contains("buttonAdversaireTarget2 ImageButton filter #AFFF0000", Row(screen, 0));

            screen = Run("click 0 buttonSympathisantTarget1", "back", "item 0", "select StreetSpinner 2");
            Assert.DoesNotContain(Sympathisant, Row(screen, 0));

            // changed, then cleared: no answer of that target is left to show again
            screen = Run("click 1 buttonAdversaireTarget1", "click 1 buttonAdversaireTarget1", "click btnNext", "click btnPrev");
            Assert.DoesNotContain("filter", Row(screen, 1));
        }

        [Fact]
        public void VoterAddedAtTheCurrentAddress()
        {
            SignIn();
            Run("item 0", "select StreetSpinner 2", "click btnNext");
            string screen = Run("click fab");
            Assert.Contains("== Ajouter un électeur  (VoterInfo)", screen);
            Assert.Contains("txtStreet EditText \"Rue de l'Église\" disabled", screen);
            Assert.Contains("txtCivicNumber EditText \"15\" disabled", screen);
            Assert.Contains("txtPostCode EditText \"G1K 3B3\" disabled", screen);

            screen = Run("type txtFirstName Aimé", "type txtLastName Dion", "select txtGender 1", "click btnAdd");
            Assert.Contains("(Score)", screen);
            Assert.Contains("toast: L'électeur a été ajouté", screen);
            Assert.Contains("LstText TextView \"15 Rue de l'Église\"", screen);
            Assert.Contains("voterName TextView \"Aimé Dion ( Homme ) \"", Row(screen, 1));
        }

        [Fact]
        public void VoterEditedWithAnAccentAndMoved()
        {
            SignIn();
            Run("item 0", "select StreetSpinner 2");
            string screen = Run("item 1");
            Assert.Contains("== Modifier l'électeur  (VoterInfo)", screen);
            Assert.Contains("txtFirstName EditText \"Hélène\"", screen);
            Assert.Contains("txtGender Spinner items: Choisir le sexe | Homme | *Femme | Autre", screen);

            screen = Run("type txtFirstName Hélène-Marie", "click chkIsMoved", "click btnAdd");
            Assert.Contains("dialog: A déménagé | Confirmez-vous que cet électeur a déménagé ? [negative: Non] [positive: Oui]", screen);
            screen = Run("dialog positive");
            Assert.Contains("toast: L'électeur a été modifié", screen);
            Assert.Matches("voterName TextView \"Hélène-Marie Côté \\( \\d+ ans / Femme / S \\) \"", Row(screen, 1));

            screen = Run("back", "item 0", "select StreetSpinner 2", "item 1");
            Assert.Contains("txtFirstName EditText \"Hélène-Marie\"", screen);
            Assert.Contains("chkIsMoved CheckBox \"A déménagé\" checked", screen);

            screen = Run("click chkIsMoved", "click btnAdd", "item 1");
            Assert.Contains("chkIsMoved CheckBox \"A déménagé\"\n", screen);
        }

        [Fact]
        public void CancelledFormChangesNothing()
        {
            SignIn();
            string before = Run("item 0", "select StreetSpinner 2");
            string screen = Run("item 0", "type txtFirstName Personne", "click btnCancel");
            Assert.Equal(before, screen);
        }
    }
}
