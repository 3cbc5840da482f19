/*
 * Callback signature pairing a sender with the double-click payload of flags and coordinates.
 */
namespace AxLorneTra
{
	public delegate void _DPLCamVEvents_OnLButtonDblClkEventHandler(object sender, _DPLCamVEvents_OnLButtonDblClkEvent e);
}
