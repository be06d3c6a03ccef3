/*
 * Opaque native value whose layout attribute fixes it at 275 bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 275)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeRecord275
{
	private long data;
}
