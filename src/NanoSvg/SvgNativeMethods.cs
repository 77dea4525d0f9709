/*
 * Exposes the native nanosvg library's rasterizer delete function to managed code.
 */
using System;
using System.Runtime.InteropServices;

namespace NanoSvg
{
	public static class SvgNativeMethods
	{
		[DllImport("nanosvg")]
		public static extern void nsvgDeleteRasterizer(IntPtr rasterizer);
	}
}
