/*
 * Sends one request to "<url>api/<ApiName>/" and turns the JSON reply into the caller's type.
 * Request data travels only in two custom headers, "headerContent" and "headerParameters"; Put and
 * Post send no body. Each call builds and disposes its own HttpClient and waits on .Result, which
 * blocks the calling thread, so callers run it off the UI thread.
 */
using System;
using System.Net.Http;
using Newtonsoft.Json;
using System.Net.Http.Headers;

namespace ElraLix.Mobile.Common.Helpers
{
    public class ClientConnect
    {
        public enum RequestType
        {
            Get = 0,
            Put,
            Delete,
            Post

        }

        public static T ConnectToWebService<T>(string url, string ApiName, string headers, string parameters = "", RequestType RequestType = RequestType.Get)
        {
            try
            {
                using var client = new System.Net.Http.HttpClient();
                client.BaseAddress = new Uri(url + "api/" + ApiName + "/");
                client.DefaultRequestHeaders.Add("headerContent", headers);
                client.DefaultRequestHeaders.Add("headerParameters", parameters);
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                HttpResponseMessage response = null;

                if (RequestType == RequestType.Get)
                    response = client.GetAsync(url + "api/" + ApiName + "/").Result;
                else if (RequestType == RequestType.Put)
                    response = client.PutAsync(url + "api/" + ApiName + "/", null).Result;
                else if (RequestType == RequestType.Delete)
                    response = client.DeleteAsync(url + "api/" + ApiName + "/").Result;
                else if (RequestType == RequestType.Post)
                    response = client.PostAsync(url + "api/" + ApiName + "/", null).Result;

                

                
                if (response.IsSuccessStatusCode)
                {
                    return JsonConvert.DeserializeObject<T>(response.Content.ReadAsStringAsync().Result);
                }
                else
                    throw new Exception();
            }
            catch (Exception)
            {
                throw;
                
            }
        }
    }
}
