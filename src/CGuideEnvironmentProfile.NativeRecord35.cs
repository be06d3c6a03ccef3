/*
 * Opaque native value whose layout attribute fixes it at 35 bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 35)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeRecord35
{
	private long data;
}
