// Stand-in for the LZMA SDK's decoder (SevenZip.Sdk layout), handing on to SharpCompress's LZMA decoder.
using System.IO;

namespace SevenZip.Sdk.Compression.Lzma
{
    public class Decoder
    {
        readonly SharpCompress.Compressors.LZMA.Decoder decoder = new SharpCompress.Compressors.LZMA.Decoder();

        public void SetDecoderProperties(byte[] properties)
        {
            decoder.SetDecoderProperties(properties);
        }

        public void Code(Stream inStream, Stream outStream, long inSize, long outSize, ICodeProgress progress)
        {
            // An output size of 0 writes nothing, as the LZMA SDK's decoder does.
            if (outSize != 0)
                decoder.Code(inStream, outStream, inSize, outSize, null);
        }
    }
}
