using Opait.Barcode;

namespace CylaFen
{
	/// <summary>
	/// What ArgsParser reads from the command line: the barcoder's own options, which it sets in
	/// place, and the values the chosen mode needs.
	/// </summary>
	internal class CommandOptions
	{
		public IBarcoderOptions BarcoderOptions;

		public BarcodeType BarcodeType = BarcodeType.Code128;

		public string Password;

		public string InputFile;

		public string Content;

		public string OutputFile;

		public string PdfFile;

		public CommandOptions (IBarcoderOptions barcoderOptions)
		{
			BarcoderOptions = barcoderOptions;
		}
	}
}
