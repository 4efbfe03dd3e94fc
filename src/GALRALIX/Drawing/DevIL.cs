using System.IO;
using System.Drawing;

namespace GALRALIX.Drawing
{
	// Microsoft .NET Wrapper for DevIL (Developer's Image Library)
	public partial struct DevIL
	{
		// These are the errors associated with DevIL
        public enum ErrorCode
        {
            /// <summary>
            /// IluDllNotFound and OK sit outside the 0x500 range used by the other codes, so they
            /// cannot be confused with them.
            /// </summary>
            IluDllNotFound	= 0x00000001,
            OK				= 0x00000000,
            InvalidEnum		= 0x00000501,	// Given an invalid enum value.
            OutOfMemory		= 0x00000502,	// Could not allocate enough memory.
            FormatNotSupported = 0x00000503,// The requested format is not supported.
            InternalError	= 0x00000504,	// Some random internal error.
			InvalidValue	= 0x00000505,	// An invalid function value.
			IllegalOperation	= 0x00000506,	// Function illegally called.
			IllegalFileValue	= 0x00000507,	// NULL value in file.
			InvalidFileHeader	= 0x00000508,	// Invalid file header (corrupt file?)
			InvalidParam	= 0x00000509,	// Parameter specified was invalid.
			CouldNotOpenFile	= 0x0000050A,	// Could not open the file specified.
			InvalidExtension	= 0x0000050B,	// The file had an invalid extension.
			FileAlreadyExists	= 0x0000050C,	// Would overwrite a file.
			OutFormatSame	= 0x0000050D,	// The formats are the same, so conversion is unnecessary.
			StackOverflow	= 0x0000050E,	// Stack overflowed. (or have too many attachments)
			StackUnderflow	= 0x0000050F,	// Stack underflowed.
			InvalidConversion = 0x00000510,	// Invalid conversion from one image format to another.
			BadDimensions	= 0x00000511,	// Bad dimensions (like when using ilTexImage).

			// File stuff errors.
			FileReadError	= 0x00000512,	// An error occurred while reading a file.
			/// <summary>
			/// This shares 0x512 with FileReadError, so a returned 0x512 compares equal to both
			/// members and cannot say whether a read or a write failed.
			/// </summary>
			FileWriteError	= 0x00000512,	// An error occurred while writing to a file.
			LibJpegError	= 0x000005E2,	// There was a libjpeg error.
			LibPngError		= 0x000005E3,	// There was a libpng error.
			LibTiffError	= 0x000005E4,	// There was a libtiff error.
			LibMngError		= 0x000005E5,	// There was a libmng error.
			LibGifError		= 0x000005E1,	// There was a libgif error.

			/// <summary>
			/// Reserved for errors that surface as exceptions rather than as a library code.
			/// </summary>
			UnknownError	= 0x000005FF,	// Reserved for exceptions.
        }

		public enum ScaleFilter
		{
			Nearest		= 0x2601,
			Linear		= 0x2602,
			Bilinear	= 0x2603,
			Box			= 0x2604,
			Triangle	= 0x2605,
			Bell		= 0x2606,
			Bspline		= 0x2607,
			Lanczos3	= 0x2608,
			Mitchell	= 0x2609
		}


		public enum ScaleKind
		{
			DoNotScale		= 0,
			WidthAndHeight	= 1,
			WidthOnly		= 2,
			HeightOnly		= 3,
			KeepRatioUsingWidth	= 4,
			KeepRatioUsingHeight = 5
		}

		// Create a Bitmap from a stream
		public static Bitmap LoadBitmap(Stream stream)
		{
			// Passing zero sizes is only valid because DoNotScale is given; the filter is then
			// irrelevant.
			return LoadBitmapAndScale(stream, 0, 0, ScaleFilter.Nearest, ScaleKind.DoNotScale);
		}

		/// <summary>
		/// These statics are shared by every caller in the process, so concurrent loads see one
		/// another's state.
		/// </summary>
		static uint m_imageID = 0;
		static bool m_initDone = false;
		static bool m_iluLoaded = false;
		static ErrorCode m_errCode = ErrorCode.OK;

		public static ErrorCode GetErrorCode()
		{
			// A code stored by this wrapper is reported first; only when none is pending is the
			// native library queried.
			if(m_errCode == ErrorCode.OK)
			{
				return (ErrorCode)NativeIL.ilGetError();
			}
			ErrorCode err = m_errCode;
			// Clearing makes a stored code reported once, so the next call falls through to the
			// library.
			m_errCode = ErrorCode.OK;
			return err;
		}
	}
}
