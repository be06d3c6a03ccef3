/*
 * Opaque native value whose layout attribute fixes it at 62 bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 62)]
[UnsafeValueType]
internal struct NativeRecord62
{
	private long data;
}
