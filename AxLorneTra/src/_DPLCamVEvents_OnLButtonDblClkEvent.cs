/*
 * Stores flags plus x and y integers exactly as the constructor receives them.
 */
namespace AxLorneTra
{
	public class _DPLCamVEvents_OnLButtonDblClkEvent
	{
		public int flags;

		public int x;

		public int y;

		public _DPLCamVEvents_OnLButtonDblClkEvent(int flags, int x, int y)
		{
			this.flags = flags;
			this.x = x;
			this.y = y;
		}
	}
}
