/*
 * Copies flags, x and y into public fields; nothing checks or converts them.
 */
namespace AxLorneTra
{
	public class _DPLCamVEvents_OnLButtonUpEvent
	{
		public int flags;

		public int x;

		public int y;

		public _DPLCamVEvents_OnLButtonUpEvent(int flags, int x, int y)
		{
			this.flags = flags;
			this.x = x;
			this.y = y;
		}
	}
}
