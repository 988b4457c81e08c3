using Xunit;

namespace ElraLix.Mobile.Tests
{
    public class AppTests : Phone
    {
        [Fact]
        public void SignInListsTheTeamsBatches()
        {
            string screen = SignIn();

            Assert.Contains("(LstPointage)", screen);
            Assert.Contains("ScoreCardBatchName TextView \"Quartier Saint-Sauveur, pointage du printemps\"", screen);
            Assert.Contains("ScoreCardNbScoredAndNotScored TextView \"Pointés: 2, Non pointés: 4\"", screen);
            Assert.Contains("ScoreCardBatchName TextView \"Résidence Les Pins\"", screen);
        }
    }
}
