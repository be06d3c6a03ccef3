/*
 * Opaque native value whose layout attribute fixes it at 40 bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 40)]
[NativeCppClass]
[UnsafeValueType]
internal struct NativeRecord40
{
	private long data;
}
