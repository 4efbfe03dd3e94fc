/*
 * Loads an image from a stream into a GDI+ Bitmap through DevIL, optionally resizing it with ILU
 * functions found at run time in the platform's shared library. LoadBitmapAndScale sets up DevIL
 * once, generates and binds an image, loads the bytes, calls Scale, converts to BGRA and copies
 * the pixels into a locked bitmap, then deletes the image. Scale loads ILU lazily through LoadIlu
 * and records IluDllNotFound in the shared error field when the entry points are missing. All
 * state is held in static fields shared across calls.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

namespace GALRALIX.Drawing
{
	public partial struct DevIL
	{
		public static IntPtr pfnIluScale = IntPtr.Zero;
		public static IntPtr pfnIluImageParameter = IntPtr.Zero;

		const uint ILU_FILTER = 0x2600;

		[return: MarshalAs(UnmanagedType.U1)]
		delegate bool IluScale(uint width, uint height, uint depth);
		delegate void IluImageParameter(uint name, uint param);

		[DllImport("kernel32")]
		static extern IntPtr LoadLibrary(string name);

		[DllImport("kernel32")]
		static extern IntPtr GetProcAddress(IntPtr module, string name);

		[DllImport("libdl.so.2")]
		static extern IntPtr dlopen(string name, int flags);

		[DllImport("libdl.so.2")]
		static extern IntPtr dlsym(IntPtr module, string name);

		// Find ILU's entry points, the first time a scale is asked for
		static bool LoadIlu()
		{
			// m_iluLoaded only becomes true when both entry points resolve, so a failed lookup is
			// retried on the next call.
			if(!m_iluLoaded)
			{
				bool unix = Environment.OSVersion.Platform == PlatformID.Unix;
				IntPtr module = unix ? dlopen("libILU.so.1", 2) : LoadLibrary("ILU.dll");
				if(module != IntPtr.Zero)
				{
					pfnIluScale = unix ? dlsym(module, "iluScale") : GetProcAddress(module, "iluScale");
					pfnIluImageParameter = unix ? dlsym(module, "iluImageParameter") : GetProcAddress(module, "iluImageParameter");
				}
				m_iluLoaded = pfnIluScale != IntPtr.Zero && pfnIluImageParameter != IntPtr.Zero;
			}
			return m_iluLoaded;
		}

		// Scale the bound image as kind says; false with the error pending when that fails
		static bool Scale(int width, int height, ScaleFilter filter, ScaleKind kind)
		{
			if(kind == ScaleKind.DoNotScale)
			{
				return true;
			}
			if(!LoadIlu())
			{
				m_errCode = ErrorCode.IluDllNotFound;
				return false;
			}
			int imageWidth = NativeIL.ilGetInteger(NativeIL.IL_IMAGE_WIDTH);
			int imageHeight = NativeIL.ilGetInteger(NativeIL.IL_IMAGE_HEIGHT);
			// Division is integer and truncates: for a 200x100 image, KeepRatioUsingWidth with
			// width 50 gives height 100*50/200 = 25; WidthAndHeight leaves both values as passed.
			switch(kind)
			{
				case ScaleKind.WidthOnly:
					height = imageHeight;
					break;
				case ScaleKind.HeightOnly:
					width = imageWidth;
					break;
				case ScaleKind.KeepRatioUsingWidth:
					height = imageHeight * width / imageWidth;
					break;
				case ScaleKind.KeepRatioUsingHeight:
					width = imageWidth * height / imageHeight;
					break;
			}
			// The filter is set before iluScale so the scale uses it; the last argument of
			// iluScale is the depth, kept at 1.
			Marshal.GetDelegateForFunctionPointer<IluImageParameter>(pfnIluImageParameter)(ILU_FILTER, (uint)filter);
			return Marshal.GetDelegateForFunctionPointer<IluScale>(pfnIluScale)((uint)width, (uint)height, 1);
		}

		// Create a Bitmap from a stream, scaled as kind says; null when DevIL fails
		public static Bitmap LoadBitmapAndScale(Stream stream, int width, int height, ScaleFilter filter, ScaleKind kind)
		{
			if(!m_initDone)
			{
				NativeIL.ilInit();
				NativeIL.ilEnable(NativeIL.IL_ORIGIN_SET);
				NativeIL.ilOriginFunc(NativeIL.IL_ORIGIN_UPPER_LEFT);
				// ILU's finer filters cannot enlarge a palette image
				NativeIL.ilEnable(NativeIL.IL_CONV_PAL);
				m_initDone = true;
			}
			MemoryStream memory = new MemoryStream();
			stream.CopyTo(memory);
			// ilLoadL reads from a byte array, so the whole stream is buffered in memory first.
			byte[] lump = memory.ToArray();

			m_imageID = NativeIL.ilGenImage();
			NativeIL.ilBindImage(m_imageID);
			Bitmap bitmap = null;
			// The && chain stops at the first failure, so Scale and the conversion run only on a
			// loaded image. BGRA bytes match the memory layout of Format32bppArgb.
			if(NativeIL.ilLoadL(NativeIL.IL_TYPE_UNKNOWN, lump, (uint)lump.Length) && Scale(width, height, filter, kind) &&
				NativeIL.ilConvertImage(NativeIL.IL_BGRA, NativeIL.IL_UNSIGNED_BYTE))
			{
				// The size is read again because scaling may have changed it.
				width = NativeIL.ilGetInteger(NativeIL.IL_IMAGE_WIDTH);
				height = NativeIL.ilGetInteger(NativeIL.IL_IMAGE_HEIGHT);
				bitmap = new Bitmap(width, height, PixelFormat.Format32bppArgb);
				BitmapData data = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
				NativeIL.ilCopyPixels(0, 0, 0, (uint)width, (uint)height, 1, NativeIL.IL_BGRA, NativeIL.IL_UNSIGNED_BYTE, data.Scan0);
				bitmap.UnlockBits(data);
			}
			// The image is deleted on every path, including failure, where null is returned.
			NativeIL.ilDeleteImage(m_imageID);
			return bitmap;
		}
	}
}
