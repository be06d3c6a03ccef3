/*
 * Opaque native value whose layout attribute fixes it at 16 bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
internal struct ControlDefObj
{
	private long data;
}
