using System.Collections;

namespace GarlaRa
{
	public class WiaUIResult {
		public ArrayList PhotoItems;
		public bool Cancelled;

        public WiaUIResult() {
            // Starts empty, so callers can iterate even when nothing was picked.
            PhotoItems = new ArrayList ();
            Cancelled = true; //default implies error occurred, so cancelled is true by default.
        }
	}
}
