using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace GALRALIX.Drawing
{
	public partial struct DevIL
	{
		/// <summary>
		/// These static fields read zero until they are assigned.
		/// </summary>
		public static uint pfnIluScale = 0;
		public static uint pfnIluImageParameter = 0;

		// Create a Bitmap from a stream, scaled as kind says; null when DevIL fails
		public static Bitmap LoadBitmapAndScale(Stream stream, int width, int height, ScaleFilter filter, ScaleKind kind)
		{
			if(!m_initDone)
			{
				Module1.ilInit();
				Module1.ilEnable(Module1.IL_ORIGIN_SET);
				Module1.ilOriginFunc(Module1.IL_ORIGIN_UPPER_LEFT);
				m_initDone = true;
			}
			MemoryStream memory = new MemoryStream();
			stream.CopyTo(memory);
			byte[] lump = memory.ToArray();

			m_imageID = Module1.ilGenImage();
			Module1.ilBindImage(m_imageID);
			if(!Module1.ilLoadL(Module1.IL_TYPE_UNKNOWN, lump, (uint)lump.Length) ||
				!Module1.ilConvertImage(Module1.IL_BGRA, Module1.IL_UNSIGNED_BYTE))
			{
				Module1.ilDeleteImage(m_imageID);
				return null;
			}
			width = Module1.ilGetInteger(Module1.IL_IMAGE_WIDTH);
			height = Module1.ilGetInteger(Module1.IL_IMAGE_HEIGHT);
			Bitmap bitmap = new Bitmap(width, height, PixelFormat.Format32bppArgb);
			BitmapData data = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
			Module1.ilCopyPixels(0, 0, 0, (uint)width, (uint)height, 1, Module1.IL_BGRA, Module1.IL_UNSIGNED_BYTE, data.Scan0);
			bitmap.UnlockBits(data);
			Module1.ilDeleteImage(m_imageID);
			return bitmap;
		}
	}
}
