/*
 * Process entry point that passes its command-line arguments unchanged to ClientProgram.Main.
 */
using Vintagestory.Client;
using Vintagestory.Common;

namespace VintagestoryClientWindows
{
    public class ClientWindows
    {
        public static void Main(string[] args)
        {
            ClientProgram.Main(args);
        }
    }


}
