/*
 * Opaque native value whose layout attribute fixes it at 28 bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 28)]
internal struct NativeRecord28B
{
	private int data;
}
