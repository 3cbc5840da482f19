/*
 * Callback signature taking a sender object plus the error payload defined alongside.
 */
namespace AxLorneTra
{
	public delegate void _DPLCamVEvents_OnErrorEventHandler(object sender, _DPLCamVEvents_OnErrorEvent e);
}
