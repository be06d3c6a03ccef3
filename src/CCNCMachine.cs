/*
 * Opaque 13344-byte native value that ApplicationCallback reaches only through pointers.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 13344)]
[UnsafeValueType]
[NativeCppClass]
internal struct CCNCMachine
{
	private long data;
}
