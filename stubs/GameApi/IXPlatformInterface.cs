// Stand-in for the game's API library.
namespace Vintagestory.API.Common
{
	/// <summary>
	/// Empty here, unlike the game's interface, which declares the platform calls.
	/// </summary>
	public interface IXPlatformInterface { }
}

namespace Vintagestory.API.MathTools
{
	public record Size2i(int Width, int Height);
}

namespace Vintagestory.API.Client
{
	public interface IAviWriter
	{
		void Open(string filename, int width, int height);
		void AddFrame(byte[] rgba);
		void Close();
	}

	public class AvailableCodec
	{
		public string Code, Name;
	}
}
