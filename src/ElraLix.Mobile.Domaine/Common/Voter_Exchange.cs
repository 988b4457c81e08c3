/*
 * Data shapes the "Voter" endpoint returns, filled by Newtonsoft.Json from the proxy's reply.
 * Voter is also sent inside Voter_Add_Exchange by SaveVoter and comes back from that call.
 * Properties missing from the JSON keep their defaults: null for lists and strings, 0 for ints.
 */
using System.Collections.Generic;

namespace ElraLix.Mobile.Common
{
    public class Voter_Exchange
    {
        public List<Voter> Voters { get; set; }
        public List<Street> Streets { get; set; }
        public List<Answer> Answers { get; set; }
        public List<ScoreTarget> Targets { get; set; }
    }

    public class Voter
    {
        public int VoterId { get; set; }
        public string Name { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
        public string PhoneHome { get; set; }
        public string CivicNumber { get; set; }
        public string PostalCode { get; set; }
        public string Appartment { get; set; }
        public string Formatted_Address { get; set; }
        /// <summary>
        /// Plain int lists, unlike the object lists of the same names in Voter_Exchange.
        /// </summary>
        public List<int> Answers { get; set; }
        public List<int> Targets { get; set; }
        public int StreetId { get; set; }
        public string StreetName { get; set; }
        public int Age { get; set; }
        public int Sexe { get; set; }
        public int DivisionId { get; set; }
        public bool IsMoved { get; set; }
        /// <summary>
        /// Kept as text; nothing here parses it.
        /// </summary>
        public string BirthDate { get; set; }
        public string CellPhone { get; set; }
        public string Comment { get; set; }
        /// <summary>
        /// Nullable, so a missing or null value stays null instead of becoming 0.
        /// </summary>
        public int? BaseScore { get; set; }
    }

    public class Street
    {
        public int StreetId { get; set; }
        public string Name { get; set; }
    }

    public class Answer
    {
        public int AnswerId { get; set; }
        public string Text { get; set; }
    }

    public class ScoreTarget
    {
        public int ScoreTargetId { get; set; }
        public string ScoreTargetName { get; set; }
    }
}
