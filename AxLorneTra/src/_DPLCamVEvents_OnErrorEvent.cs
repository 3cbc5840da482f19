/*
 * Holds an error code and its text as public, mutable fields for handlers.
 */
namespace AxLorneTra
{
	public class _DPLCamVEvents_OnErrorEvent
	{
		public int theErrorCode;

		public string theErrorInfo;

		public _DPLCamVEvents_OnErrorEvent(int theErrorCode, string theErrorInfo)
		{
			this.theErrorCode = theErrorCode;
			this.theErrorInfo = theErrorInfo;
		}
	}
}
