/*
 * Opaque native value whose layout attribute fixes it at 58 bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 58)]
[NativeCppClass]
[UnsafeValueType]
internal struct NativeRecord58
{
	private long data;
}
