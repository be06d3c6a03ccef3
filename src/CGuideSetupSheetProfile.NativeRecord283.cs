/*
 * Opaque native value whose layout attribute fixes it at 283 bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 283)]
[NativeCppClass]
[UnsafeValueType]
internal struct NativeRecord283
{
	private long data;
}
