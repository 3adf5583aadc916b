// Stand-in for BestHTTP's HTTPResponse: the body in fragments as they stream in.
using System.Collections.Generic;

namespace BestHTTP
{
    public class HTTPResponse
    {
        readonly List<byte[]> fragments = new List<byte[]>();
        bool finished;
        internal int StatusCode;

        /// <summary>
        /// True for a 2xx status.
        /// </summary>
        public bool IsSuccess
        {
            get { return StatusCode >= 200 && StatusCode < 300; }
        }

        internal void AddFragment(byte[] fragment)
        {
            lock (fragments)
                fragments.Add(fragment);
        }

        internal void Finish()
        {
            finished = true;
        }

        /// <summary>
        /// Takes the fragments that arrived since the last call; null when there are none.
        /// </summary>
        public List<byte[]> GetStreamedFragments()
        {
            lock (fragments)
            {
                if (fragments.Count == 0)
                    return null;
                List<byte[]> taken = new List<byte[]>(fragments);
                fragments.Clear();
                return taken;
            }
        }

        /// <summary>
        /// True in the callback that follows the whole body's arrival.
        /// </summary>
        public bool IsStreamingFinished
        {
            get { return finished; }
        }
    }
}
