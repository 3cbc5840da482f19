/*
 * Stores flags, x and y as given; callers may change fields after construction.
 */
namespace AxLorneTra
{
	public class _DPLCamVEvents_OnMouseMoveEvent
	{
		public int flags;

		public int x;

		public int y;

		public _DPLCamVEvents_OnMouseMoveEvent(int flags, int x, int y)
		{
			this.flags = flags;
			this.x = x;
			this.y = y;
		}
	}
}
