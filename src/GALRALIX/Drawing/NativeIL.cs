/*
 * Declares the entry points into DevIL's IL library and the constant values passed to them. Most
 * of these calls act on whichever image ilBindImage last bound, not on an image passed as an
 * argument. A caller gets an image name from ilGenImage and binds it before loading, converting or
 * copying pixels, then frees it with ilDeleteImage. ilGetError reports the last failure.
 */
using System;
using System.Runtime.InteropServices;

namespace GALRALIX.Drawing
{
	// Native calls into DevIL's IL library; under Mono, GALRALIX.dll.config maps the name
	internal static class NativeIL
	{
		const string IL = "DevIL.dll";

		public const uint IL_TYPE_UNKNOWN = 0x0000;
		public const uint IL_ORIGIN_SET = 0x0600;
		public const uint IL_ORIGIN_UPPER_LEFT = 0x0602;
		public const uint IL_CONV_PAL = 0x0630;
		public const uint IL_BGRA = 0x80E1;
		public const uint IL_UNSIGNED_BYTE = 0x1401;
		public const uint IL_IMAGE_WIDTH = 0x0DE4;
		public const uint IL_IMAGE_HEIGHT = 0x0DE5;

		[DllImport(IL)]
		public static extern void ilInit();

		[DllImport(IL)]
		public static extern uint ilGenImage();

		[DllImport(IL)]
		public static extern void ilBindImage(uint image);

		[DllImport(IL)]
		public static extern void ilDeleteImage(uint image);

		/// <summary>
		/// Marshalled as one byte because DevIL's boolean is one byte, while default bool
		/// marshalling reads four.
		/// </summary>
		[DllImport(IL)]
		[return: MarshalAs(UnmanagedType.U1)]
		public static extern bool ilEnable(uint mode);

		[DllImport(IL)]
		[return: MarshalAs(UnmanagedType.U1)]
		public static extern bool ilOriginFunc(uint mode);

		[DllImport(IL)]
		[return: MarshalAs(UnmanagedType.U1)]
		public static extern bool ilLoadL(uint type, byte[] lump, uint size);

		[DllImport(IL)]
		[return: MarshalAs(UnmanagedType.U1)]
		public static extern bool ilConvertImage(uint format, uint type);

		[DllImport(IL)]
		public static extern int ilGetInteger(uint mode);

		/// <summary>
		/// Writes width*height*depth pixels of the given format and type into data, so the buffer
		/// must be big enough. For example, 3x2x1 in BGRA unsigned bytes needs 24 bytes.
		/// </summary>
		[DllImport(IL)]
		public static extern uint ilCopyPixels(uint xOff, uint yOff, uint zOff, uint width, uint height, uint depth, uint format, uint type, IntPtr data);

		[DllImport(IL)]
		public static extern uint ilGetError();
	}
}
