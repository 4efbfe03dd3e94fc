using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

// Example.exe IN OUT [WIDTH HEIGHT KIND FILTER]: loads IN through DevIL, prints its size and saves it to OUT as PNG
static class Program
{
	static int Main(string[] args)
	{
		Bitmap bitmap;
		using(FileStream stream = File.OpenRead(args[0]))
		{
			if(args.Length < 6)
			{
				bitmap = GALRALIX.Drawing.DevIL.LoadBitmap(stream);
			}
			else
			{
				bitmap = GALRALIX.Drawing.DevIL.LoadBitmapAndScale(stream, int.Parse(args[2]), int.Parse(args[3]),
					(GALRALIX.Drawing.DevIL.ScaleFilter)Enum.Parse(typeof(GALRALIX.Drawing.DevIL.ScaleFilter), args[5]),
					(GALRALIX.Drawing.DevIL.ScaleKind)Enum.Parse(typeof(GALRALIX.Drawing.DevIL.ScaleKind), args[4]));
			}
		}
		if(bitmap == null)
		{
			Console.WriteLine(GALRALIX.Drawing.DevIL.GetErrorCode());
			return 1;
		}
		Console.WriteLine(bitmap.Width + "x" + bitmap.Height);
		bitmap.Save(args[1], ImageFormat.Png);
		return 0;
	}
}
