// Stand-in for UnityEngine.WWW: a real HTTP GET over HttpClient (through HttpClient.DefaultProxy).
using System;
using System.Net;
using System.Net.Http;
using System.Text;

namespace UnityEngine
{
    public class WWW
    {
        volatile bool done;
        byte[] data;
        string err;

        public WWW(string url)
        {
            HttpClient client = new HttpClient();
            client.GetAsync(url).ContinueWith(t =>
            {
                try
                {
                    HttpResponseMessage response = t.Result;
                    if (response.IsSuccessStatusCode)
                        data = response.Content.ReadAsByteArrayAsync().Result;
                    else
                        err = (int)response.StatusCode + " " + response.ReasonPhrase;
                }
                catch (Exception e)
                {
                    err = e.GetBaseException().Message;
                }
                client.Dispose();
                done = true;
            });
        }

        public bool isDone
        {
            get { return done; }
        }

        public string error
        {
            get { return err; }
        }

        public string text
        {
            get { return data == null ? string.Empty : Encoding.UTF8.GetString(data); }
        }

        public static string EscapeURL(string s)
        {
            return WebUtility.UrlEncode(s);
        }
    }
}
