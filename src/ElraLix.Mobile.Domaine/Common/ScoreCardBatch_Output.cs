namespace ElraLix.Mobile.Common
{
    /// <summary>
    /// Sortie contenant la liste des batch de distribution retournée par le service web
    /// </summary>
    public class ScoreCardBatch_Output
    {
        public int Id { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Counts per batch. Missing values deserialize as zero.
        /// </summary>
        public int NbScored { get; set; }
        public int NbNotScored { get; set; }
    }
}
