namespace ElraLix.Mobile.UI.Droid
{
    /// <summary>
    /// Représente le ScoreCardBatch_partiel
    /// </summary>
    public class ScoreCardBatch_partiel
    {
        public string name { get; set; }
        public int answer { get; set; }
    }
}
