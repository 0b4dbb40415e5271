// Stand-in for the maker's barcode library (Opait.Barcode): the option objects that the command
// line fills and the client sets; the barcoder, renderers and decoder read them.
using System.Drawing;

namespace Opait.Barcode
{
	public interface IEncoderOptions
	{
		bool AddChecksum { get; set; }
		bool ShowText { get; set; }
		bool StoreContent { get; set; }
		float Left { get; set; }
		float Bottom { get; set; }
		float Width { get; set; }
		float Height { get; set; }
		string Pages { get; set; }
	}

	public interface IDecoderOptions
	{
		bool DetectMultiple { get; set; }
		bool TryInverted { get; set; }
		bool TryHarder { get; set; }
		string Pages { get; set; }
	}

	public interface IBarcoderOptions
	{
		string LogFile { get; set; }
		string LogLevel { get; set; }
		IEncoderOptions EncoderOptions { get; }
		IDecoderOptions DecoderOptions { get; }
	}

	/// <summary>
	/// Width and Height are pixels for images and PDF units on a PDF page; Left and Bottom place
	/// the barcode on a PDF page, from its bottom-left corner.
	/// </summary>
	public class EncoderOptions : IEncoderOptions
	{
		public bool AddChecksum { get; set; }
		public bool ShowText { get; set; }
		public bool StoreContent { get; set; }
		public float Left { get; set; }
		public float Bottom { get; set; }
		public float Width { get; set; } = 300;
		public float Height { get; set; } = 150;
		public string Pages { get; set; }
		public Color BackColor { get; set; } = Color.White;
		public Color BarColor { get; set; } = Color.Black;
	}

	public class DecoderOptions : IDecoderOptions
	{
		public bool DetectMultiple { get; set; }
		public bool TryInverted { get; set; }
		public bool TryHarder { get; set; }
		public bool AutoRotate { get; set; }
		public string Pages { get; set; }
	}

	public class BarcoderOptions : IBarcoderOptions
	{
		public string LogFile { get; set; }
		public string LogLevel { get; set; } = "information";
		public EncoderOptions EncoderOptions { get; } = new EncoderOptions();
		public DecoderOptions DecoderOptions { get; } = new DecoderOptions();
		IEncoderOptions IBarcoderOptions.EncoderOptions => EncoderOptions;
		IDecoderOptions IBarcoderOptions.DecoderOptions => DecoderOptions;
	}
}
