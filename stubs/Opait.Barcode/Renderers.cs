// Stand-in for the maker's barcode library (Opait.Barcode): bitmap and SVG output through
// ZXing.Net's renderers, in the colours of the encoder options.
using System.Drawing;
using ZXing.Rendering;

namespace Opait.Barcode
{
	public class BarcodeBitmapRenderer
	{
		readonly EncoderOptions options;

		public BarcodeBitmapRenderer(EncoderOptions options)
		{
			this.options = options;
		}

		public Bitmap RenderBarcode(Barcode barcode, int width, int height)
		{
			var renderer = new BitmapRenderer { Foreground = options.BarColor, Background = options.BackColor };
			return barcode.Render(renderer, width, height, options.ShowText);
		}
	}

	public class BarcodeSvgRenderer
	{
		readonly EncoderOptions options;

		public BarcodeSvgRenderer(EncoderOptions options)
		{
			this.options = options;
		}

		/// <summary>
		/// With useSvgFonts the label asks for SVG's generic font family, which every viewer has;
		/// without it, for the renderer's own named font.
		/// </summary>
		public string RenderBarcode(Barcode barcode, int width, int height, bool useSvgFonts = false)
		{
			var renderer = new SvgRenderer { Foreground = options.BarColor, Background = options.BackColor };
			if (useSvgFonts)
			{
				renderer.FontName = "sans-serif";
			}
			return barcode.Render(renderer, width, height, options.ShowText).Content;
		}
	}
}
