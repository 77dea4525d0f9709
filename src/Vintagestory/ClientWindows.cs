/*
 * Provides a Main entry point that passes its command-line arguments unchanged to
 * ClientProgram.Main.
 */
using Vintagestory.Client;

namespace Vintagestory
{
    public class ClientWindows
    {
        public static void Main(string[] args)
        {
            ClientProgram.Main(args);
        }
    }
}
