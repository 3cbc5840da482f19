/*
 * Callback signature pairing a sender with the button-up payload of flags and coordinates.
 */
namespace AxLorneTra
{
	public delegate void _DPLCamVEvents_OnLButtonUpEventHandler(object sender, _DPLCamVEvents_OnLButtonUpEvent e);
}
