/*
 * Payloads that MobileToProxy serializes into headerParameters: Voter_Save_Exchange for saving or
 * deleting a score, and Voter_Add_Exchange for adding a voter.
 */
namespace ElraLix.Mobile.Common
{
    public class Voter_Save_Exchange
    {
        public int VoterID { get; set; }
        public int AnswerID { get; set; }
        public int ScoreCardTargetID { get; set; }
        public int ScoreCardBatchID { get; set; }
    }

    public class Voter_Add_Exchange
    {
        public Voter Voter { get; set; }
        public int ScoreCardBatchId { get; set; }
    }
}
