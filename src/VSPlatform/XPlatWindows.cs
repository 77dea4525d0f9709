/*
 * Reports memory the runtime may use and the CPU name on Windows.
 */
using System;
using Microsoft.Win32;

namespace VSPlatform;

public class XPlatWindows : XPlatImpl
{
    public override long GetRamCapacity()
    {
        return GC.GetGCMemoryInfo().TotalAvailableMemoryBytes;
    }

    public override string GetCpuInfo()
    {
        // Only the first processor's name is read from the registry.
        return (string)Registry.GetValue(@"HKEY_LOCAL_MACHINE\HARDWARE\DESCRIPTION\System\CentralProcessor\0", "ProcessorNameString", "");
    }
}
