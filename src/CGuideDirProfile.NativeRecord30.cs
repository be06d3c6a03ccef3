/*
 * Opaque native value whose layout attribute fixes it at 30 bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 30)]
[NativeCppClass]
[UnsafeValueType]
internal struct NativeRecord30
{
	private long data;
}
