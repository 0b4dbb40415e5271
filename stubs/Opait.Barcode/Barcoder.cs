// Stand-in for the maker's barcode library (Opait.Barcode): the command line's barcoder. Logging
// is handed to Serilog, PDF writing to PDFsharp and PDF reading to PdfPig. A PDF renderer is not
// rebuilt: PDF pages are decoded through the images embedded in them.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using Serilog;
using Serilog.Core;
using Serilog.Events;
using Serilog.Sinks.SystemConsole.Themes;
using UglyToad.PdfPig.Content;
using PigDocument = UglyToad.PdfPig.PdfDocument;
using PigOptions = UglyToad.PdfPig.ParsingOptions;

namespace Opait.Barcode
{
	public class Barcoder
	{
		/// <summary>Bitmap pixels per PDF unit for barcodes drawn on PDF pages.</summary>
		const int PdfScale = 4;

		/// <summary>
		/// The static log methods follow the options of the newest barcoder, so a level or file
		/// set while parsing takes effect from the next message on.
		/// </summary>
		static BarcoderOptions current = new BarcoderOptions();
		static Logger logger;
		static string loggerSettings;

		public BarcoderOptions BarcoderOptions { get; } = new BarcoderOptions();

		public Barcoder()
		{
			current = BarcoderOptions;
		}

		public static void LogDebug(string message) => Log(LogEventLevel.Debug, message);

		public static void LogInfo(string message) => Log(LogEventLevel.Information, message);

		public static void LogError(string message) => Log(LogEventLevel.Error, message);

		static void Log(LogEventLevel level, string message)
		{
			string settings = current.LogLevel + "|" + current.LogFile;
			if (logger == null || settings != loggerSettings)
			{
				logger?.Dispose();
				// The level names run in the order of LogEventLevel, from verbose to fatal.
				var levels = new[] { "verbose", "debug", "information", "warning", "error", "fatal" };
				var configuration = new LoggerConfiguration()
					.MinimumLevel.Is((LogEventLevel)Array.IndexOf(levels, current.LogLevel))
					.WriteTo.Console(outputTemplate: "{Message:l}{NewLine}", theme: ConsoleTheme.None);
				if (string.IsNullOrEmpty(current.LogFile) == false)
				{
					configuration.WriteTo.File(current.LogFile, outputTemplate: "{Timestamp:yyyy-MM-dd HH:mm:ss} [{Level:u3}] {Message:l}{NewLine}");
				}
				logger = configuration.CreateLogger();
				loggerSettings = settings;
			}
			logger.Write(level, "{Message:l}", message);
		}

		/// <summary>
		/// Logs each barcode found in an image, or in the images of the chosen pages of a PDF.
		/// </summary>
		public void Decode(string inputFile, string password)
		{
			var options = BarcoderOptions.DecoderOptions;
			if (File.Exists(inputFile) == false)
			{
				throw new FileNotFoundException($"Error, input file not found: {inputFile}");
			}
			var decoder = new BarcodeDecoder(options);
			int found = 0;
			if (IsPdf(inputFile))
			{
				using (var document = PigDocument.Open(inputFile, new PigOptions { Password = password }))
				{
					foreach (var page in document.GetPages().Where(page => IsPageChosen(options.Pages, page.Number)))
					{
						foreach (var image in page.GetImages())
						{
							if (image.TryGetPng(out var png))
							{
								using (var stream = new MemoryStream(png))
								using (var bitmap = new Bitmap(stream))
								{
									found += LogResults(decoder, bitmap, $"Page {page.Number}, ");
								}
							}
						}
					}
				}
			}
			else
			{
				using (var bitmap = new Bitmap(inputFile))
				{
					found += LogResults(decoder, bitmap, string.Empty);
				}
			}
			if (found == 0)
			{
				LogInfo("No barcode found.");
			}
		}

		int LogResults(BarcodeDecoder decoder, Bitmap bitmap, string place)
		{
			var results = BarcoderOptions.DecoderOptions.DetectMultiple ? decoder.DecodeMultiple(bitmap) : new[] { decoder.Decode(bitmap) };
			results = results?.Where(result => result != null).ToArray() ?? new BarcodeResult[0];
			foreach (var result in results)
			{
				LogInfo($"{place}{result.BarcodeType}: {result.Text}");
			}
			return results.Length;
		}

		/// <summary>
		/// Writes the barcode as the image type the output's extension names, or as a one-page PDF
		/// the size of the barcode.
		/// </summary>
		public void Encode(string content, BarcodeType type, string outputFile)
		{
			var options = BarcoderOptions.EncoderOptions;
			var barcode = Barcode.Create(type, content, options.AddChecksum);
			if (IsPdf(outputFile))
			{
				using (var document = new PdfDocument())
				{
					var page = document.AddPage();
					page.Width = XUnit.FromPoint(options.Width);
					page.Height = XUnit.FromPoint(options.Height);
					DrawBarcode(page, barcode, 0, 0);
					document.Save(outputFile);
				}
			}
			else
			{
				using (var bitmap = new BarcodeBitmapRenderer(options).RenderBarcode(barcode, (int)options.Width, (int)options.Height))
				{
					bitmap.Save(outputFile, GetImageFormat(outputFile));
				}
			}
			LogInfo($"{type} barcode written to {outputFile}");
		}

		/// <summary>
		/// Writes a copy of the source PDF with the barcode drawn on the chosen pages.
		/// </summary>
		public void Encode(string content, BarcodeType type, string pdfFile, string outputFile, string password)
		{
			var options = BarcoderOptions.EncoderOptions;
			var barcode = Barcode.Create(type, content, options.AddChecksum);
			using (var document = PdfReader.Open(pdfFile, password, PdfDocumentOpenMode.Modify))
			{
				for (int i = 0; i < document.PageCount; i++)
				{
					if (IsPageChosen(options.Pages, i + 1))
					{
						DrawBarcode(document.Pages[i], barcode, options.Left, options.Bottom);
					}
				}
				document.Save(outputFile);
			}
			LogInfo($"{type} barcode written to {outputFile}");
		}

		/// <summary>
		/// Left and bottom count from the page's bottom-left corner, as PDF does; XGraphics counts
		/// from the top-left.
		/// </summary>
		void DrawBarcode(PdfPage page, Barcode barcode, double left, double bottom)
		{
			var options = BarcoderOptions.EncoderOptions;
			double top = page.Height.Point - bottom - options.Height;
			using (var gfx = XGraphics.FromPdfPage(page))
			using (var bitmap = new BarcodeBitmapRenderer(options).RenderBarcode(barcode, (int)options.Width * PdfScale, (int)options.Height * PdfScale))
			using (var stream = new MemoryStream())
			{
				bitmap.Save(stream, ImageFormat.Png);
				using (var image = XImage.FromStream(stream))
				{
					gfx.DrawImage(image, left, top, options.Width, options.Height);
				}
				if (options.StoreContent)
				{
					// Text rendering mode 3 draws nothing but keeps the text for search and copy.
					gfx.Internals.ContentStringBuilder.Append("3 Tr\n");
					gfx.DrawString(barcode.Content, GetFont(8), XBrushes.Black, new XRect(left, top, options.Width, options.Height), XStringFormats.Center);
				}
			}
		}

		/// <summary>
		/// Writes BarcodeSamples.pdf in the current folder: a labelled sample of every format.
		/// </summary>
		public void CreatePdfSamples()
		{
			const string fileName = "BarcodeSamples.pdf";
			var options = BarcoderOptions.EncoderOptions;
			options.Width = 240;
			options.Height = 80;
			using (var document = new PdfDocument())
			{
				var page = document.AddPage();
				int cell = 0;
				foreach (var type in GetSampleTypes())
				{
					double left = 40 + cell % 2 * 280;
					double top = 30 + cell / 2 * 115;
					using (var gfx = XGraphics.FromPdfPage(page))
					{
						gfx.DrawString(type.ToString(), GetFont(11), XBrushes.Black, left, top + 12);
					}
					DrawBarcode(page, Barcode.Create(type, GetSampleContent(type)), left, page.Height.Point - top - 20 - options.Height);
					cell++;
				}
				document.Save(fileName);
			}
			LogInfo($"Barcode samples written to {Path.GetFullPath(fileName)}");
		}

		/// <summary>
		/// Writes BarcodeSamples.html in the current folder: a labelled SVG sample of every format.
		/// </summary>
		public void CreateSvgSamples()
		{
			const string fileName = "BarcodeSamples.html";
			var renderer = new BarcodeSvgRenderer(BarcoderOptions.EncoderOptions);
			var html = new StringBuilder("<!DOCTYPE html>\n<html>\n<head><meta charset=\"utf-8\"><title>Barcode samples</title></head>\n<body>\n");
			foreach (var type in GetSampleTypes())
			{
				html.Append($"<h3>{type}</h3>\n");
				string svg = renderer.RenderBarcode(Barcode.Create(type, GetSampleContent(type)), 300, 120, useSvgFonts: true);
				// Inline SVG in HTML takes no XML declaration or document type.
				html.Append(svg.Substring(svg.IndexOf("<svg"))).Append('\n');
			}
			File.WriteAllText(fileName, html.Append("</body>\n</html>\n").ToString());
			LogInfo($"Barcode samples written to {Path.GetFullPath(fileName)}");
		}

		static BarcodeType[] GetSampleTypes()
		{
			return Enum.GetValues(typeof(BarcodeType)).Cast<BarcodeType>().Where(type => type != BarcodeType.Unknown).ToArray();
		}

		static string GetSampleContent(BarcodeType type)
		{
			switch (type)
			{
			case BarcodeType.Codabar: return "A123456B";
			case BarcodeType.Code39: return "CODE 39";
			case BarcodeType.Ean8: return "9638507";
			case BarcodeType.Ean13: return "590123412345";
			case BarcodeType.Itf: return "12345678";
			case BarcodeType.Msi: return "1234567";
			case BarcodeType.UpcA: return "03600029145";
			case BarcodeType.UpcE: return "0123456";
			default: return $"{type} sample";
			}
		}

		static XFont GetFont(double size)
		{
			if (GlobalFontSettings.FontResolver == null)
			{
				GlobalFontSettings.FontResolver = new PdfFontResolver();
			}
			return new XFont("DejaVu Sans", size);
		}

		static bool IsPdf(string fileName)
		{
			return Path.GetExtension(fileName).ToLower() == ".pdf";
		}

		/// <summary>
		/// Pages are given as "1", "1,3", "2-5" or "8-"; none given chooses every page.
		/// </summary>
		static bool IsPageChosen(string pages, int number)
		{
			if (string.IsNullOrWhiteSpace(pages))
			{
				return true;
			}
			foreach (var part in pages.Split(','))
			{
				var ends = part.Split('-');
				int first = int.TryParse(ends[0], out var start) ? start : 1;
				int last = ends.Length == 1 ? first : int.TryParse(ends[1], out var end) ? end : int.MaxValue;
				if (number >= first && number <= last)
				{
					return true;
				}
			}
			return false;
		}

		static ImageFormat GetImageFormat(string fileName)
		{
			switch (Path.GetExtension(fileName).ToLower())
			{
			case ".jpg":
			case ".jpeg":
				return ImageFormat.Jpeg;
			case ".bmp":
				return ImageFormat.Bmp;
			case ".tif":
			case ".tiff":
				return ImageFormat.Tiff;
			default:
				return ImageFormat.Png;
			}
		}
	}
}
