/*
 * Opaque 8-byte native handle. ReleaseHandle passes its address straight to
 * Module1.DestroyMachineHandle.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct MachineHandle
{
	[SpecialName]
	public unsafe static void ReleaseHandle(MachineHandle* handle)
	{
		Module1.DestroyMachineHandle(handle);
	}

	private long data;
}
