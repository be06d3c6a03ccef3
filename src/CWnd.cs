/*
 * Opaque native value whose layout attribute fixes it at 232 bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 232)]
internal struct CWnd
{
	private long data;
}
