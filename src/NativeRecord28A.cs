/*
 * Opaque native value whose layout attribute fixes it at 28 bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 28)]
[NativeCppClass]
internal struct NativeRecord28A
{
	private int data;
}
