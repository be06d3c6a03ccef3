/*
 * Opaque native value whose layout attribute fixes it at 115 bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 115)]
[UnsafeValueType]
internal struct NativeRecord115
{
	private long data;
}
