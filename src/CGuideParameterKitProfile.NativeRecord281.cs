/*
 * Opaque native value whose layout attribute fixes it at 281 bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 281)]
[NativeCppClass]
[UnsafeValueType]
internal struct NativeRecord281
{
	private long data;
}
