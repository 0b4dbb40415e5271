/*
 * Holds barcode size, label and color settings, each tagged with a display name; the constructor
 * sets defaults of 400 by 100, black on white, with no label.
 */
using System.ComponentModel;
using System.Drawing;

namespace BarcoderClient
{
	internal class EncoderProperties
	{
		[DisplayName("Barcode width")]
		public int Width { get; set; }

		[DisplayName("Barcode height")]
		public int Height { get; set; }

		[DisplayName("Include label")]
		public bool IncludeLabel { get; set; }

		[DisplayName("Background color")]
		public Color BackColor { get; set; }

		[DisplayName("Foreground color")]
		public Color ForeColor { get; set; }

		public EncoderProperties()
		{
			Width = 400;
			Height = 100;
			IncludeLabel = false;
			BackColor = Color.White;
			ForeColor = Color.Black;
		}
	}
}
