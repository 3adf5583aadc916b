// Stand-in for BestHTTP's HTTPManager, handing on to HttpClient (through HttpClient.DefaultProxy). The
// body streams in on a worker; the request's callback runs on the main thread, from an update
// component that the first request creates, as BestHTTP's own does: once per frame while
// fragments arrive, once more when the body is complete, and with a null response when no answer
// came. A status other than 2xx streams its body too, with IsSuccess false.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using UnityEngine;

namespace BestHTTP
{
    public static class HTTPManager
    {
        static readonly ConcurrentQueue<Action> callbacks = new ConcurrentQueue<Action>();
        static GameObject updater;

        public static HTTPRequest SendRequest(HTTPRequest request)
        {
            if (!updater)
            {
                updater = new GameObject("HTTP Update Delegator");
                updater.AddComponent<HTTPUpdateDelegator>();
                UnityEngine.Object.DontDestroyOnLoad(updater);
            }
            Task.Run(() => Stream(request));
            return request;
        }

        static async Task Stream(HTTPRequest request)
        {
            HTTPResponse response = new HTTPResponse();
            using (HttpClient client = new HttpClient())
            {
                try
                {
                    using (HttpResponseMessage message = await client.GetAsync(request.Uri, HttpCompletionOption.ResponseHeadersRead))
                    {
                        response.StatusCode = (int)message.StatusCode;
                        using (Stream body = await message.Content.ReadAsStreamAsync())
                        {
                            byte[] buffer = new byte[Math.Max(1, request.StreamFragmentSize)];
                            int filled = 0, n;
                            while ((n = await body.ReadAsync(buffer, filled, buffer.Length - filled)) > 0)
                            {
                                filled += n;
                                if (filled == buffer.Length)
                                {
                                    response.AddFragment((byte[])buffer.Clone());
                                    filled = 0;
                                    callbacks.Enqueue(() => request.Callback(request, response));
                                }
                            }
                            if (filled > 0)
                                response.AddFragment(buffer.AsSpan(0, filled).ToArray());
                        }
                    }
                    callbacks.Enqueue(() =>
                    {
                        response.Finish();
                        request.Callback(request, response);
                    });
                }
                catch (Exception e)
                {
                    Debug.LogWarning("HTTP " + request.Uri + ": " + e.Message);
                    callbacks.Enqueue(() => request.Callback(request, null));
                }
            }
        }

        internal static void OnUpdate()
        {
            Action callback;
            while (callbacks.TryDequeue(out callback))
                callback();
        }
    }

    /// <summary>
    /// Runs the finished requests' callbacks each frame.
    /// </summary>
    public class HTTPUpdateDelegator : MonoBehaviour
    {
        void Update()
        {
            HTTPManager.OnUpdate();
        }
    }
}
