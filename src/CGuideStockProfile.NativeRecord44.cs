/*
 * Opaque native value whose layout attribute fixes it at 44 bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 44)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeRecord44
{
	private long data;
}
