/*
 * Opaque native value whose layout attribute fixes it at 43 bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 43)]
[NativeCppClass]
[UnsafeValueType]
internal struct NativeRecord43
{
	private long data;
}
