/*
 * Frees a native rasterizer handle from Dispose or the finalizer.
 */
using System;

namespace NanoSvg
{
	public class Rasterizer : IDisposable
	{
		~Rasterizer()
		{
			Dispose();
		}

		public void Dispose()
		{
			if(handle != IntPtr.Zero)
			{
				SvgNativeMethods.nsvgDeleteRasterizer(handle);
				// Clearing it makes later Dispose calls skip the native delete.
				handle = IntPtr.Zero;
			}
			GC.SuppressFinalize(this);
		}
		IntPtr handle = IntPtr.Zero;
	}
}
