// The native LS owner: an unmanaged struct whose one member is its reference count.
public struct TLSOwner
{
	public int RefCount;
}
