/*
 * Opaque native value whose layout attribute fixes it at 63 bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[UnsafeValueType]
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 63)]
internal struct NativeRecord63
{
	private long data;
}
