/*
 * Opaque native value whose layout attribute fixes it at 47 bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 47)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeRecord47
{
	private long data;
}
