/*
 * Opaque native value whose layout attribute fixes it at 45 bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 45)]
[NativeCppClass]
[UnsafeValueType]
internal struct NativeRecord45
{
	private long data;
}
