// Stand-in for the maker's barcode library (Opait.Barcode): decoding bitmaps through ZXing.Net,
// with ZXing's result parser giving each result's type and display text.
using System;
using System.Drawing;
using System.Linq;
using ZXing;
using ZXing.Client.Result;

namespace Opait.Barcode
{
	public class BarcodeDecoder
	{
		readonly BarcodeReader reader = new BarcodeReader();

		public BarcodeDecoder() : this(new DecoderOptions())
		{
		}

		public BarcodeDecoder(DecoderOptions options)
		{
			reader.AutoRotate = options.AutoRotate;
			reader.Options.TryHarder = options.TryHarder;
			reader.Options.TryInverted = options.TryInverted;
			reader.Options.PossibleFormats = Enum.GetValues(typeof(BarcodeType)).Cast<BarcodeFormat>().Where(format => format != 0).ToList();
		}

		/// <summary>Returns null when no barcode is found.</summary>
		public BarcodeResult Decode(Bitmap image)
		{
			var result = reader.Decode(image);
			return result == null ? null : new BarcodeResult(result);
		}

		/// <summary>Returns null when no barcode is found.</summary>
		public BarcodeResult[] DecodeMultiple(Bitmap image)
		{
			return reader.DecodeMultiple(image)?.Select(result => new BarcodeResult(result)).ToArray();
		}
	}

	public class BarcodeResult
	{
		public BarcodeType BarcodeType { get; }
		public ParsedResultType ResultType { get; }
		public DateTime TimeStamp { get; }
		public string Text { get; }
		public string ParsedText { get; }

		internal BarcodeResult(Result result)
		{
			var parsed = ResultParser.parseResult(result);
			BarcodeType = Enum.IsDefined(typeof(BarcodeType), (int)result.BarcodeFormat) ? (BarcodeType)result.BarcodeFormat : BarcodeType.Unknown;
			ResultType = parsed.Type;
			TimeStamp = new DateTime(result.Timestamp);
			Text = result.Text;
			ParsedText = parsed.DisplayResult;
		}
	}
}
