/*
 * Opaque native value whose layout attribute fixes it at 8 bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct ChangeResCl
{
	private long data;
}
