/*
 * Opaque 40-byte native value; the layout attribute alone sets its size.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 40)]
[NativeCppClass]
internal struct AFX_EXTENSION_MODULE
{
	private long data;
}
