/*
 * Opaque native value whose layout attribute fixes it at 44 bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 44)]
internal struct NativeRecord44B
{
	private int data;
}
