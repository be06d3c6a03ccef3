/*
 * Opaque native value whose layout attribute fixes it at 178 bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 178)]
[NativeCppClass]
[UnsafeValueType]
internal struct NativeRecord178
{
	private long data;
}
