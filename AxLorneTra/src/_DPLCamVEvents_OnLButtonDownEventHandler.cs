/*
 * Callback signature pairing a sender with the button-down payload of flags and coordinates.
 */
namespace AxLorneTra
{
	public delegate void _DPLCamVEvents_OnLButtonDownEventHandler(object sender, _DPLCamVEvents_OnLButtonDownEvent e);
}
