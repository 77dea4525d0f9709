// Stand-in for the game's client library: runs typed commands through the platform interface.
using System;
using System.Linq;
using NanoSvg;
using OpenTK.Windowing.Desktop;
using Vintagestory.Common;
using VSPlatform;

namespace Vintagestory.Client;

public static class ClientProgram
{
	/// <summary>
	/// Unlike the game's ClientProgram.Main, which starts the game client, this stub reads typed
	/// commands from standard input until it closes.
	/// </summary>
	public static void Main(string[] args)
	{
		using (new Rasterizer()) { }
		XPlatImpl xplat = XPlatformInterfaces.GetInterface();
		xplat.Window = new GameWindow();
		Console.WriteLine($"{string.Join(" ", args)} {xplat.GetCpuInfo()}, {xplat.GetRamCapacity() >> 20} MB, {xplat.GetScreenSize()}");
		for (string line; (line = Console.ReadLine()) != null;)
		{
			string command = line.Split(' ')[0], rest = line.Substring(command.Length).Trim();
			if (command == "copy") xplat.SetClipboardText(rest);
			if (command == "paste") Console.WriteLine(xplat.GetClipboardText());
			if (command == "message") xplat.ShowMessageBox("Client", rest);
			if (command == "confirm") Console.WriteLine(xplat.ConfirmMessageBox("Client", rest));
			if (command == "free") Console.WriteLine(xplat.GetFreeDiskSpace(rest));
			if (command == "delete") xplat.MoveFileToRecyclebin(rest);
			if (command == "record")
			{
				// Two seconds fading from black to white.
				var avi = xplat.GetAviWriter(8, 30, xplat.AvailableCodecs()[0].Code);
				avi.Open(rest, 64, 48);
				for (int i = 0; i < 60; i++) avi.AddFrame(Enumerable.Repeat((byte)(i * 4), 64 * 48 * 4).ToArray());
				avi.Close();
			}
		}
	}
}
