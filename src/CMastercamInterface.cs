/*
 * Opaque native value whose layout attribute fixes it at 1496 bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 1496)]
[NativeCppClass]
[UnsafeValueType]
internal struct CMastercamInterface
{
	private long data;
}
