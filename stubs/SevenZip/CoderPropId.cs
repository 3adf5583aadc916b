// Stand-in for the LZMA SDK's coder property ids (SevenZip.Sdk layout); only the ids SevenFile sets.
namespace SevenZip.Sdk
{
    public enum CoderPropId
    {
        DictionarySize,
        PosStateBits,
        LitContextBits,
        LitPosBits,
        Algorithm,
        NumFastBytes,
        MatchFinder,
        EndMarker
    }
}
