/*
 * Keeps flags and x, y values unchanged in public fields, with no validation.
 */
namespace AxLorneTra
{
	public class _DPLCamVEvents_OnLButtonDownEvent
	{
		public int flags;

		public int x;

		public int y;

		public _DPLCamVEvents_OnLButtonDownEvent(int flags, int x, int y)
		{
			this.flags = flags;
			this.x = x;
			this.y = y;
		}
	}
}
