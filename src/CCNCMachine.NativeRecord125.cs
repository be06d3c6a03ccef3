/*
 * Opaque native value whose layout attribute fixes it at 125 bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 125)]
[NativeCppClass]
[UnsafeValueType]
internal struct NativeRecord125
{
	private long data;
}
