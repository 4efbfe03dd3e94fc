using System.Drawing.Imaging;

namespace GALRALIX.Drawing
{
	public partial struct DevIL
	{
		/// <summary>
		/// These static fields read zero until they are assigned.
		/// </summary>
		public static uint pfnIluScale = 0;
		public static uint pfnIluImageParameter = 0;
	}
}
