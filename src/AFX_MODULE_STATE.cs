/*
 * Opaque 264-byte native value; the layout attribute alone sets its size.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[UnsafeValueType]
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 264)]
internal struct AFX_MODULE_STATE
{
	private long data;
}
