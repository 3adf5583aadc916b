// Stand-in for the LZMA SDK's encoder (SevenZip.Sdk layout), handing on to SharpCompress's LZMA coder.
using System;
using System.IO;
using SharpCompress.Compressors.LZMA;

namespace SevenZip.Sdk.Compression.Lzma
{
    public class Encoder
    {
        int dictionarySize = 1 << 22;
        int posStateBits = 2;
        int litContextBits = 3;
        int litPosBits = 0;
        int numFastBytes = 32;
        bool endMarker;

        /// <summary>
        /// MatchFinder and Algorithm are accepted but have no effect here, while the LZMA SDK's
        /// encoder uses MatchFinder to choose its match finder.
        /// </summary>
        public void SetCoderProperties(CoderPropId[] propIDs, object[] properties)
        {
            for (int i = 0; i < propIDs.Length; i++)
            {
                switch (propIDs[i])
                {
                    case CoderPropId.DictionarySize: dictionarySize = (int)properties[i]; break;
                    case CoderPropId.PosStateBits: posStateBits = (int)properties[i]; break;
                    case CoderPropId.LitContextBits: litContextBits = (int)properties[i]; break;
                    case CoderPropId.LitPosBits: litPosBits = (int)properties[i]; break;
                    case CoderPropId.NumFastBytes: numFastBytes = (int)properties[i]; break;
                    case CoderPropId.EndMarker: endMarker = (bool)properties[i]; break;
                }
            }
            // SharpCompress's encoder always works with lc 3, lp 0, pb 2 and the bt4 match finder.
            if (posStateBits != 2 || litContextBits != 3 || litPosBits != 0)
                throw new ArgumentException("only lc 3, lp 0 and pb 2 are supported");
        }

        /// <summary>
        /// The 5 property bytes: (pb * 5 + lp) * 9 + lc, then the dictionary size, little-endian.
        /// </summary>
        public void WriteCoderProperties(Stream outStream)
        {
            outStream.WriteByte((byte)((posStateBits * 5 + litPosBits) * 9 + litContextBits));
            for (int i = 0; i < 4; i++)
                outStream.WriteByte((byte)(dictionarySize >> (8 * i)));
        }

        /// <summary>
        /// Only inSize bytes of input are encoded, and progress is never called. The LZMA SDK's
        /// encoder reads its input to the end and reports each block to a non-null progress.
        /// </summary>
        public void Code(Stream inStream, Stream outStream, long inSize, long outSize, ICodeProgress progress)
        {
            var lzma = new LzmaStream(new LzmaEncoderProperties(endMarker, dictionarySize, numFastBytes), false, new KeepOpen(outStream));
            CopyBytes(inStream, lzma, inSize);
            lzma.Dispose();
        }

        static void CopyBytes(Stream from, Stream to, long count)
        {
            byte[] buffer = new byte[4096];
            while (count > 0)
            {
                int n = from.Read(buffer, 0, (int)Math.Min(buffer.Length, count));
                if (n <= 0)
                    break;
                to.Write(buffer, 0, n);
                count -= n;
            }
        }

        /// <summary>
        /// Keeps the caller's stream open when the LZMA stream is disposed to flush its end.
        /// </summary>
        class KeepOpen : Stream
        {
            readonly Stream inner;
            public KeepOpen(Stream inner) { this.inner = inner; }
            public override bool CanRead { get { return false; } }
            public override bool CanSeek { get { return false; } }
            public override bool CanWrite { get { return true; } }
            public override long Length { get { return inner.Length; } }
            public override long Position { get { return inner.Position; } set { throw new NotSupportedException(); } }
            public override void Flush() { inner.Flush(); }
            public override int Read(byte[] buffer, int offset, int count) { throw new NotSupportedException(); }
            public override long Seek(long offset, SeekOrigin origin) { throw new NotSupportedException(); }
            public override void SetLength(long value) { throw new NotSupportedException(); }
            public override void Write(byte[] buffer, int offset, int count) { inner.Write(buffer, offset, count); }
        }
    }
}
