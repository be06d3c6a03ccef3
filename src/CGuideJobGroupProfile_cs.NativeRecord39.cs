/*
 * Opaque native value whose layout attribute fixes it at 39 bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 39)]
[NativeCppClass]
[UnsafeValueType]
internal struct NativeRecord39
{
	private long data;
}
