/*
 * Opaque native value whose layout attribute fixes it at 42 bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 42)]
[NativeCppClass]
[UnsafeValueType]
internal struct NativeRecord42
{
	private long data;
}
