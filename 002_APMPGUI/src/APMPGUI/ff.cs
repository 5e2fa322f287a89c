/*
 * Raise and lower a TLSOwner's RefCount in place through a pointer, which must be non-null.
 */
namespace APMPGUI
{
	public static class ff
	{
		public static unsafe void TLSOwner_IncRef(TLSOwner* pLSOwner)
		{
			pLSOwner->RefCount++;
		}

		public static unsafe void TLSOwner_DecRef(TLSOwner* pLSOwner)
		{
			pLSOwner->RefCount--;
		}
	}
}
