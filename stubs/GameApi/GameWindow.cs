// Stand-in for OpenTK's windowing: clipboard and monitors from GLFW, the library under it.
using System;
using System.Runtime.InteropServices;

namespace OpenTK.Windowing.Desktop;

/// <summary>
/// Unlike OpenTK's GameWindow, which opens a native window, this stub opens none and gives GLFW a
/// null window for the clipboard.
/// </summary>
public class GameWindow
{
	[DllImport("libglfw.so.3")] static extern bool glfwInit();
	[DllImport("libglfw.so.3")] static extern IntPtr glfwGetClipboardString(IntPtr window);
	[DllImport("libglfw.so.3")] static extern void glfwSetClipboardString(IntPtr window, string text);
	[DllImport("libglfw.so.3")] internal static extern IntPtr glfwGetPrimaryMonitor();
	[DllImport("libglfw.so.3")] internal static extern void glfwGetMonitorWorkarea(IntPtr monitor, out int x, out int y, out int width, out int height);

	static GameWindow() => glfwInit();

	public string ClipboardString
	{
		get => Marshal.PtrToStringUTF8(glfwGetClipboardString(0));
		set => glfwSetClipboardString(0, value);
	}
}

public record MonitorInfo(Mathematics.Box2i ClientArea);

public static class Monitors
{
	public static MonitorInfo GetPrimaryMonitor()
	{
		GameWindow.glfwGetMonitorWorkarea(GameWindow.glfwGetPrimaryMonitor(), out _, out _, out int width, out int height);
		return new MonitorInfo(new(new(width, height)));
	}
}
