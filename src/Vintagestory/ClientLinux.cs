/*
 * Process entry point that forwards command-line arguments unchanged to ClientProgram.Main.
 */
namespace Vintagestory;

public class ClientLinux
{
    public static void Main(string[] args)
    {
        Vintagestory.Client.ClientProgram.Main(args);
    }
}
