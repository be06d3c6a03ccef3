/*
 * Opaque native value whose layout attribute fixes it at 60 bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 60)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeRecord60
{
	private long data;
}
