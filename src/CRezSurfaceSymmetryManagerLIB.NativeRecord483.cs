/*
 * Opaque native value whose layout attribute fixes it at 483 bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 483)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeRecord483
{
	private long data;
}
