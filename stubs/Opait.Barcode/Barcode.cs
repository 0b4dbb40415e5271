// Stand-in for the maker's barcode library (Opait.Barcode): a barcode's format and content,
// checked by ZXing.Net when it is created and encoded again at each size it is rendered in.
using System;
using System.Collections.Generic;
using System.Linq;
using ZXing;
using ZXing.Common;
using ZXing.QrCode.Internal;
using ZXing.Rendering;

namespace Opait.Barcode
{
	public class Barcode
	{
		const string Code39Chars = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ-. $/+%";

		readonly Dictionary<EncodeHintType, object> hints = new Dictionary<EncodeHintType, object>();

		public BarcodeType BarcodeType { get; private set; }

		public string Content { get; private set; }

		/// <summary>
		/// Throws ArgumentException with the encoder's message on content the format cannot take.
		/// The check digits of EAN, UPC, Code 93 and Code 128 are always added by the encoder;
		/// addChecksum adds Code 39's optional mod 43 character. errorCorrection is taken by the
		/// name of its value (L, M, Q or H) and applies to QR codes.
		/// </summary>
		public static Barcode Create(BarcodeType type, string content, bool addChecksum = false, bool gs1Format = false, Enum errorCorrection = null)
		{
			if (type == BarcodeType.Unknown)
			{
				throw new ArgumentException("Choose a barcode format to encode.");
			}
			if (addChecksum && type == BarcodeType.Code39)
			{
				if (content.Any(c => Code39Chars.IndexOf(c) < 0))
				{
					throw new ArgumentException("A Code 39 checksum needs upper-case letters, digits and - . $ / + % or space.");
				}
				content += Code39Chars[content.Sum(c => Code39Chars.IndexOf(c)) % 43];
			}
			var barcode = new Barcode { BarcodeType = type, Content = content };
			barcode.hints[EncodeHintType.GS1_FORMAT] = gs1Format;
			if (type == BarcodeType.DataMatrix)
			{
				// ZXing gives Data Matrix no quiet zone of its own, and its decoder needs one.
				barcode.hints[EncodeHintType.MARGIN] = 2;
			}
			if (errorCorrection != null && type == BarcodeType.QRCode)
			{
				barcode.hints[EncodeHintType.ERROR_CORRECTION] = new[] { ErrorCorrectionLevel.L, ErrorCorrectionLevel.M, ErrorCorrectionLevel.Q, ErrorCorrectionLevel.H }
					.First(level => level.Name == errorCorrection.ToString());
			}
			new MultiFormatWriter().encode(content, (BarcodeFormat)type, 0, 0, barcode.hints);
			return barcode;
		}

		/// <summary>
		/// The encoder fits whole modules into the size and centres them; showText puts the
		/// content under one-dimensional codes.
		/// </summary>
		internal T Render<T>(IBarcodeRenderer<T> renderer, int width, int height, bool showText)
		{
			var options = new EncodingOptions { Width = width, Height = height, PureBarcode = !showText };
			foreach (var hint in hints)
			{
				options.Hints[hint.Key] = hint.Value;
			}
			return new BarcodeWriter<T> { Format = (BarcodeFormat)BarcodeType, Options = options, Renderer = renderer }.Write(Content);
		}
	}
}
