/*
 * Reports memory the runtime may use and the CPU model name on Linux.
 */
using System;
using System.Linq;

namespace VSPlatform;

public class XPlatLinux : XPlatImpl
{
    public override long GetRamCapacity()
    {
        return GC.GetGCMemoryInfo().TotalAvailableMemoryBytes;
    }

    public override string GetCpuInfo()
    {
        string model = GetCommandOutput("lscpu", "").Split('\n').FirstOrDefault(line => line.StartsWith("Model name:"));
        // Skips the 11 characters of "Model name:", giving empty text if lscpu printed no such
        // line.
        return model?.Substring(11).Trim() ?? string.Empty;
    }
}
