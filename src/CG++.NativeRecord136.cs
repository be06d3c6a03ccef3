/*
 * Opaque native value whose layout attribute fixes it at 136 bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 136)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeRecord136
{
	private long data;
}
