using System.Runtime.InteropServices;

namespace GarlaRa
{
	public partial class LowSystem {
		private const uint SPI_SETDESKWALLPAPER = 0x14;
		private const uint SPIF_UPDATEINIFILE = 0x1;
		private const uint SPIF_SENDWININICHANGE = 0x2;

		[DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
		private static extern bool SystemParametersInfo(uint uiAction, uint uiParam, string pvParam, uint fWinIni);

		/// <summary>
		/// Makes the image file the desktop's wallpaper, kept for later sessions and announced to
		/// the running programs. Returns whether the system took it.
		/// </summary>
		public static bool SetDesktopWallPaper(string path) {
			return SystemParametersInfo(SPI_SETDESKWALLPAPER, 0, path, SPIF_UPDATEINIFILE | SPIF_SENDWININICHANGE);
		}
	}
}
