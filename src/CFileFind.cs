/*
 * Opaque native value whose layout attribute fixes it at 56 bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 56)]
[NativeCppClass]
internal struct CFileFind
{
	private long data;
}
