/*
 * Opaque native value whose layout attribute fixes it at 82 bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 82)]
[NativeCppClass]
[UnsafeValueType]
internal struct NativeRecord82
{
	private long data;
}
