using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Xunit;

namespace GALRALIX.Drawing.Tests
{
	public class DevILTests
	{
		static readonly Color[] m_corners = { Color.Red, Color.Lime, Color.Blue, Color.Yellow };

		// A 3x2 BMP whose corners are top-left, top-right, bottom-left, bottom-right of m_corners
		static MemoryStream MakePicture()
		{
			Bitmap picture = new Bitmap(3, 2, PixelFormat.Format24bppRgb);
			for(int i = 0; i < 4; i++)
			{
				picture.SetPixel(i % 2 * 2, i / 2, m_corners[i]);
			}
			MemoryStream stream = new MemoryStream();
			picture.Save(stream, ImageFormat.Bmp);
			stream.Position = 0;
			return stream;
		}

		[Fact]
		public void LoadBitmapKeepsSizeAndCorners()
		{
			Bitmap bitmap = DevIL.LoadBitmap(MakePicture());
			Assert.Equal(new Size(3, 2), bitmap.Size);
			for(int i = 0; i < 4; i++)
			{
				Assert.Equal(m_corners[i].ToArgb(), bitmap.GetPixel(i % 2 * 2, i / 2).ToArgb());
			}
		}

		[Fact]
		public void EmptyStreamReportsInvalidParam()
		{
			Assert.Null(DevIL.LoadBitmap(new MemoryStream()));
			Assert.Equal(DevIL.ErrorCode.InvalidParam, DevIL.GetErrorCode());
		}
	}
}
