/*
 * Callback signature pairing a sender with the mouse-move payload of flags and coordinates.
 */
namespace AxLorneTra
{
	public delegate void _DPLCamVEvents_OnMouseMoveEventHandler(object sender, _DPLCamVEvents_OnMouseMoveEvent e);
}
