/*
 * Checks the platform object chosen for the running OS, shared by every test, with its Window set
 * once at type load. Tests redirect Console input and output, which the command loop and console
 * message boxes read and write.
 */
using System;
using System.IO;
using OpenTK.Windowing.Desktop;
using Vintagestory.Common;
using VSPlatform;
using Xunit;

public class PlatformTests
{
	static readonly XPlatImpl xplat = XPlatformInterfaces.GetInterface();

	static PlatformTests() => xplat.Window = new GameWindow();

	[Fact]
	public void StartRunsCommands()
	{
		StringWriter output = new();
		Console.SetOut(output);
		// GetInterface already initialized Eto for the static field, so a second initialization
		// has to be allowed.
		Eto.Platform.AllowReinitialize = true;
		Console.SetIn(new StringReader("copy clay\npaste\n"));
		Vintagestory.ClientLinux.Main(["-a"]);
		// Expects the argument echoed at the start of the first line, then the pasted "clay"; copy
		// itself prints nothing.
		Assert.Matches("^-a .*\nclay\n$", output.ToString());
	}

	[Fact]
	public void ClipboardAndScreen()
	{
		xplat.SetClipboardText("stone");
		Assert.Equal("stone", xplat.GetClipboardText());
		Assert.Equal(new(1280, 1024), xplat.GetScreenSize());
	}

	[Fact]
	public void OnlyOkConfirms()
	{
		// Each confirm consumes one input line, and only "ok" gives true.
		Console.SetIn(new StringReader("ok\ncancel\n"));
		Assert.True(xplat.ConfirmMessageBox("", ""));
		Assert.False(xplat.ConfirmMessageBox("", ""));
	}

	[Fact]
	public void FilesAndHardware()
	{
		string path = Path.GetTempFileName();
		xplat.MoveFileToRecyclebin(path);
		Assert.False(File.Exists(path));
		Assert.True(xplat.GetFreeDiskSpace("/") > 0);
		Assert.Equal(-1, xplat.GetFreeDiskSpace(""));
		Assert.True(xplat.GetRamCapacity() > 0);
		Assert.NotEmpty(xplat.GetCpuInfo());
	}

	[Fact]
	public void RecordsMotionJpeg()
	{
		string path = Path.GetTempFileName();
		var avi = xplat.GetAviWriter(8, 25, "jpeg");
		avi.Open(path, 8, 8);
		avi.AddFrame(new byte[256]);
		avi.Close();
		byte[] data = File.ReadAllBytes(path);
		// The RIFF size leaves out its own 8-byte header, offset 48 holds the total frame count,
		// and bytes FF D8 at 232 must open the JPEG frame.
		Assert.Equal(data.Length - 8, BitConverter.ToInt32(data, 4));
		Assert.Equal(1, BitConverter.ToInt32(data, 48));
		Assert.Equal(0xD8FF, BitConverter.ToUInt16(data, 232));
	}
}
