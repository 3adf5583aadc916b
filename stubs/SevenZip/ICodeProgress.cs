// Stand-in for the LZMA SDK's progress callback (SevenZip.Sdk layout); the coders accept null.
namespace SevenZip.Sdk
{
    public interface ICodeProgress
    {
        void SetProgress(long inSize, long outSize);
    }
}
