// Stand-in for the maker's barcode library (Opait.Barcode): PDFsharp finds no fonts on Linux by
// itself, so every family is served from Debian's fonts-dejavu-core files.
using System.IO;
using PdfSharp.Fonts;

namespace Opait.Barcode
{
	internal class PdfFontResolver : IFontResolver
	{
		const string Folder = "/usr/share/fonts/truetype/dejavu/";

		public FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic)
		{
			return new FontResolverInfo(bold ? "DejaVuSans-Bold" : "DejaVuSans");
		}

		public byte[] GetFont(string faceName)
		{
			return File.ReadAllBytes(Folder + faceName + ".ttf");
		}
	}
}
