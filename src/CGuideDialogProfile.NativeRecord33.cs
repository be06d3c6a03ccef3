/*
 * Opaque native value whose layout attribute fixes it at 33 bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 33)]
[NativeCppClass]
[UnsafeValueType]
internal struct NativeRecord33
{
	private long data;
}
