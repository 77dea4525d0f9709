// Stand-in for the game's client library and Eto's platforms: message boxes on the console.
using System;
using System.Reflection;
using Eto;
using Eto.Forms;
using VSPlatform;

namespace Vintagestory.Common;

public static class XPlatformInterfaces
{
	public static XPlatImpl GetInterface()
	{
		Platform.Initialize(new ConsolePlatform());
		return OperatingSystem.IsWindows() ? new XPlatWindows() : new XPlatLinux();
	}
}

public class ConsolePlatform : Platform
{
	public override string ID => "console";

	public ConsolePlatform()
	{
		Add(DispatchProxy.Create<Application.IHandler, ConsoleHandler>);
		Add(DispatchProxy.Create<MessageBox.IHandler, ConsoleHandler>);
	}
}

// Answers null to all but a message box, which it prints, reading whether it is OK.
public class ConsoleHandler : DispatchProxy
{
	string text, caption;
	bool cancel;

	protected override object Invoke(MethodInfo method, object[] args)
	{
		switch (method.Name)
		{
			case "set_Text": text = (string)args[0]; break;
			case "set_Caption": caption = (string)args[0]; break;
			case "set_Buttons": cancel = (MessageBoxButtons)args[0] != MessageBoxButtons.OK; break;
			case "ShowDialog":
				Console.WriteLine($"{caption}: {text}" + (cancel ? " (ok/cancel)" : ""));
				return !cancel || Console.ReadLine() == "ok" ? DialogResult.Ok : DialogResult.Cancel;
		}
		return null;
	}
}
