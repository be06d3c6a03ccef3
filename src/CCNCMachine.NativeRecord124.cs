/*
 * Opaque native value whose layout attribute fixes it at 124 bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 124)]
[NativeCppClass]
[UnsafeValueType]
internal struct NativeRecord124
{
	private long data;
}
