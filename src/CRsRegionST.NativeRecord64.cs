/*
 * Opaque native value whose layout attribute fixes it at 64 bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 64)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeRecord64
{
	private long data;
}
