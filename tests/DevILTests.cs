/*
 * Builds a small BMP in memory and checks the DevIL wrapper against it. Loading must keep the
 * image's size and its four corner colours. An empty stream must give null and the InvalidParam
 * error, and each ScaleKind must give its expected size.
 */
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
				// i%2*2 picks x 0 or 2, and i/2 picks y 0 or 1, so i=3 sets (2,1) to yellow.
				picture.SetPixel(i % 2 * 2, i / 2, m_corners[i]);
			}
			MemoryStream stream = new MemoryStream();
			picture.Save(stream, ImageFormat.Bmp);
			// Rewinds so the loader reads from the BMP header rather than the end.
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
				// ToArgb is compared because Color equality also compares names, and named colours
				// never equal colours read back from pixels.
				Assert.Equal(m_corners[i].ToArgb(), bitmap.GetPixel(i % 2 * 2, i / 2).ToArgb());
			}
		}

		[Fact]
		public void EmptyStreamReportsInvalidParam()
		{
			Assert.Null(DevIL.LoadBitmap(new MemoryStream()));
			Assert.Equal(DevIL.ErrorCode.InvalidParam, DevIL.GetErrorCode());
		}

		/// <summary>
		/// From the 3x2 source, a dimension not being fitted is either kept, as with WidthOnly
		/// keeping 2, or derived and truncated, as with 5*2/3=3.33 giving 3 and 5*3/2=7.5 giving 7.
		/// </summary>
		[Theory]
		[InlineData(DevIL.ScaleKind.WidthAndHeight, 5, 4, 5, 4)]
		[InlineData(DevIL.ScaleKind.WidthOnly, 6, 9, 6, 2)]
		[InlineData(DevIL.ScaleKind.HeightOnly, 9, 4, 3, 4)]
		[InlineData(DevIL.ScaleKind.KeepRatioUsingWidth, 5, 9, 5, 3)]
		[InlineData(DevIL.ScaleKind.KeepRatioUsingHeight, 9, 5, 7, 5)]
		public void ScaleKindsGiveTheirSize(DevIL.ScaleKind kind, int width, int height, int expectedWidth, int expectedHeight)
		{
			Bitmap bitmap = DevIL.LoadBitmapAndScale(MakePicture(), width, height, DevIL.ScaleFilter.Nearest, kind);
			Assert.Equal(new Size(expectedWidth, expectedHeight), bitmap.Size);
		}
	}
}
