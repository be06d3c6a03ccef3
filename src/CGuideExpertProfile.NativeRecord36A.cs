/*
 * Opaque native value whose layout attribute fixes it at 36 bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 36)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeRecord36A
{
	private long data;
}
