// Stand-in for BestHTTP's HTTPRequest: a GET whose callback runs on the main thread.
using System;

namespace BestHTTP
{
    public delegate void OnRequestFinishedDelegate(HTTPRequest originalRequest, HTTPResponse response);

    public class HTTPRequest
    {
        public readonly Uri Uri;
        public readonly OnRequestFinishedDelegate Callback;
        public bool DisableCache;
        public bool UseStreaming;
        public int StreamFragmentSize = 4 * 1024;

        public HTTPRequest(Uri uri, OnRequestFinishedDelegate callback)
        {
            Uri = uri;
            Callback = callback;
        }
    }
}
