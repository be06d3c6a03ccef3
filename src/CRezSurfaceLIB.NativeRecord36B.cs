/*
 * Opaque native value whose layout attribute fixes it at 36 bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 36)]
internal struct NativeRecord36B
{
	private int data;
}
