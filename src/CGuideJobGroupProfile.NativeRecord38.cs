/*
 * Opaque native value whose layout attribute fixes it at 38 bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 38)]
[NativeCppClass]
[UnsafeValueType]
internal struct NativeRecord38
{
	private long data;
}
