/*
 * Opaque 112-byte native value, sized by its layout attribute.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 112)]
[NativeCppClass]
internal struct CArchive
{
	private long data;
}
