/*
 * Wraps each proxy endpoint in one blocking ClientConnect call against Settings.urlServiceProxy.
 * Every method except VerifyVersion first packs the credentials with HttpHeader.PackLoginHeader
 * into headerContent. Any request data is serialized to JSON and sent as headerParameters, because
 * ClientConnect sends no body. Failures surface as exceptions from ClientConnect, and the
 * activities shown here catch them and show toasts.
 */
using System;
using System.Collections.Generic;
using ElraLix.Mobile.Common.Helpers;
using Newtonsoft.Json;
using System.Net.Http;
using System.Net.Http.Headers;

namespace ElraLix.Mobile.Common.Requests
{
    public class MobileToProxy
    {
        /// <summary>
        /// Sends no credentials, only the version string. The proxy's true or false reply is
        /// returned as is, and MainActivity shows its new-version dialog on false.
        /// </summary>
        public static bool VerifyVersion(string noVersion)
        {
            return ClientConnect.ConnectToWebService<bool>(Settings.urlServiceProxy, "Version", "", noVersion, ClientConnect.RequestType.Get);
        }

        public static bool VerifyLogin(string LogicalName, string Username, string Password, string noVersion)
        {
            string headers = HttpHeader.PackLoginHeader(LogicalName, Username, Password);

            return ClientConnect.ConnectToWebService<bool>(Settings.urlServiceProxy, "Login", headers, noVersion, ClientConnect.RequestType.Get);
        }

        public static List<ScoreCardBatch_Output> GetScoreCardBatches(string LogicalName, string Username, string Password)
        {
            string headers = HttpHeader.PackLoginHeader(LogicalName, Username, Password);

            // The parameters are empty, so the batch list depends only on the credentials.
            return ClientConnect.ConnectToWebService<List<ScoreCardBatch_Output>>(Settings.urlServiceProxy, "Scorecardbatch", headers, "", ClientConnect.RequestType.Get);
        }

        public static Voter_Exchange GetVotersForScoreCard(string LogicalName, string Username, string Password, int ScoreCardBatchId)
        {
            string headers = HttpHeader.PackLoginHeader(LogicalName, Username, Password);

            // The id is sent in its JSON form; for example, 42 becomes the text 42.
            var data = JsonConvert.SerializeObject(ScoreCardBatchId);

            // The reply is deserialized as a list and only its first element is returned. An empty
            // list makes the indexer throw, which callers see like any other failure.
            return ClientConnect.ConnectToWebService<List<Voter_Exchange>>(Settings.urlServiceProxy, "Voter", headers, data, ClientConnect.RequestType.Get)[0];
        }

        public static void SaveVoterScore(string LogicalName, string Username, string Password, int ScoreCardBatchId, int VoterId, int ScoreTargetId, int AnswerId)
        {
            string headers = HttpHeader.PackLoginHeader(LogicalName, Username, Password);

            var data = JsonConvert.SerializeObject(new Voter_Save_Exchange()
            {
                AnswerID = AnswerId,
                ScoreCardBatchID = ScoreCardBatchId,
                ScoreCardTargetID = ScoreTargetId,
                VoterID = VoterId
            });

            // The reply is deserialized to object and thrown away; only success or an exception
            // matters to the caller.
            ClientConnect.ConnectToWebService<object>(Settings.urlServiceProxy, "Voter", headers, data, ClientConnect.RequestType.Put);
        }

        public static void DeleteScoreCard(string LogicalName, string Username, string Password, int ScoreCardBatchId, int VoterId, int ScoreTargetId)
        {
            string headers = HttpHeader.PackLoginHeader(LogicalName, Username, Password);

            // Same payload shape as SaveVoterScore, with AnswerID fixed at 0. Only the HTTP verb,
            // Delete, tells the two requests apart.
            var data = JsonConvert.SerializeObject(new Voter_Save_Exchange()
            {
                AnswerID = 0,
                ScoreCardBatchID = ScoreCardBatchId,
                ScoreCardTargetID = ScoreTargetId,
                VoterID = VoterId
            });

            ClientConnect.ConnectToWebService<object>(Settings.urlServiceProxy, "Voter", headers, data, ClientConnect.RequestType.Delete);
        }

        public static Voter SaveVoter(string LogicalName, string Username, string Password, Voter voter, int ScoreCardBatchId)
        {
            string headers = HttpHeader.PackLoginHeader(LogicalName, Username, Password);
            var data = JsonConvert.SerializeObject(new Voter_Add_Exchange()
            {
                Voter = voter,
                ScoreCardBatchId = ScoreCardBatchId
            }, new JsonSerializerSettings { StringEscapeHandling = StringEscapeHandling.EscapeNonAscii });

            return ClientConnect.ConnectToWebService<Voter>(Settings.urlServiceProxy, "Voter", headers, data, ClientConnect.RequestType.Post);
        }
    }
}
