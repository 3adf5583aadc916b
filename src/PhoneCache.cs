using System;

/// <summary>
/// The device's figures.
/// </summary>
public static class PhoneCache
{
    /// <summary>
    /// Memory in MB.
    /// </summary>
    public static int memSize
    {
        get { return (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / (1024 * 1024)); }
    }

    public static int processorCount
    {
        get { return Environment.ProcessorCount; }
    }
}
