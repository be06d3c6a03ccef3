/*
 * Opaque native value whose layout attribute fixes it at 41 bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 41)]
[NativeCppClass]
[UnsafeValueType]
internal struct NativeRecord41
{
	private long data;
}
