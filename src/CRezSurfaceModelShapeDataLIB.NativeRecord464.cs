/*
 * Opaque native value whose layout attribute fixes it at 464 bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 464)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeRecord464
{
	private long data;
}
