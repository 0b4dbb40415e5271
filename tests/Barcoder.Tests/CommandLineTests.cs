/*
 * Tests the command-line program by starting it as a separate process under Mono and checking its
 * exit code and console text. Each test instance works in a fresh temporary folder set as the
 * current directory, so relative file names in the arguments land there; Dispose restores the
 * previous directory. Files written by one run are checked by decoding them with another run, PDF
 * output is inspected with PdfPig, and source PDFs are built with PDFsharp.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Drawing.Imaging;
using Opait.Barcode;
using UglyToad.PdfPig;
using UglyToad.PdfPig.Core;
using Xunit;

namespace Barcoder.Tests
{
	/// <summary>
	/// Runs the command line through its own Program.Main, in a folder of its own, and reads what
	/// it logs to the console.
	/// </summary>
	public class CommandLineTests : IDisposable
	{
		readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "cli-" + Guid.NewGuid().ToString("N"))).FullName;
		readonly string previousFolder = Environment.CurrentDirectory;

		public CommandLineTests()
		{
			// Run passes this as the child's working directory, so test and program see the same
			// relative files.
			Environment.CurrentDirectory = folder;
		}

		public void Dispose()
		{
			Environment.CurrentDirectory = previousFolder;
		}

		/// <summary>Starts the built CylaFen.exe under Mono, as a user does.</summary>
		static (int Code, string Output) Run(params string[] args)
		{
			// The program path comes from the test output folder; every argument, the path
			// included, is wrapped in double quotes so values with spaces stay whole.
			var start = new ProcessStartInfo("mono", string.Join(" ", new[] { Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CylaFen.exe") }.Concat(args).Select(arg => "\"" + arg + "\"")))
			{
				UseShellExecute = false,
				RedirectStandardOutput = true,
				RedirectStandardError = true,
				WorkingDirectory = Environment.CurrentDirectory
			};
			using (var process = Process.Start(start))
			{
				// Standard output and then standard error are joined, so tests match errors and
				// results alike.
				string output = process.StandardOutput.ReadToEnd() + process.StandardError.ReadToEnd();
				process.WaitForExit();
				return (process.ExitCode, output);
			}
		}

		[Fact]
		public void HelpAndFormatScreensPrint()
		{
			// With no arguments the program prints usage and exits with 1.
			var (code, output) = Run();
			Assert.Equal(1, code);
			Assert.Contains("Usage:", output);
			Assert.Contains("Encoding Usage:", Run("--help-encode").Output);
			Assert.Contains("Decoding Usage:", Run("--help-decode").Output);
			Assert.Contains("Encoding PDF Usage:", Run("--help-pdf").Output);
			output = Run("--formats").Output;
			Assert.Contains("  QRCode", output);
			Assert.Contains("  Ean13", output);
			// The format list leaves out the Unknown value.
			Assert.DoesNotContain("Unknown", output);
		}

		/// <summary>
		/// Each row holds the expected message, then the arguments; a negative --left counts as an
		/// invalid value, and a fourth plain argument is rejected.
		/// </summary>
		[Theory]
		[InlineData("Error, the barcode format should be one on the following:", "--format", "Nope", "x", "y")]
		[InlineData("Error, invalid logging level: loud.", "--log-level", "loud", "x")]
		[InlineData("Error, invalid option or missing value: --password.", "x", "--password")]
		[InlineData("Error, invalid option or missing value: --left.", "x", "--left", "-5")]
		[InlineData("Error, unknown command line argument: --bogus", "--bogus", "value", "x")]
		[InlineData("Error, invalid command line argument d", "a", "b", "c", "d")]
		public void BadArgumentsPrintTheirError(string error, params string[] args)
		{
			var (code, output) = Run(args);
			Assert.Equal(1, code);
			Assert.Contains(error, output);
		}

		[Fact]
		public void HeaderShowsOnlyAtDebugOrVerbose()
		{
			// Without --verbose or a debug level the header is not printed; the level name is
			// accepted in either case.
			Assert.DoesNotContain("Version 1.0.0.0", Run("--help-encode").Output);
			Assert.Contains("CylaFen command-line barcoder - Version 1.0.0.0", Run("--verbose", "--help-encode").Output);
			Assert.Contains("Copyright", Run("--log-level", "Debug", "--help-pdf").Output);
		}

		/// <summary>
		/// --add-checksum appends a check character: for EAN-13 the weights 1 and 3 over
		/// 590123412345 sum to 83, giving 7; for Code 39 the values of CODE39 sum to 75, and 75 mod
		/// 43 is 32, which is W.
		/// </summary>
		[Theory]
		[InlineData("QRCode", "https://example.com/q?a=1", "qr.png", "QRCode: https://example.com/q?a=1")]
		[InlineData("QRCode", "Grüße {0}", "qr.jpg", "QRCode: Grüße {0}")]
		[InlineData("Code128", "HELLO-123", "code.jpg", "Code128: HELLO-123", "--show-label")]
		[InlineData("Ean13", "590123412345", "ean.png", "Ean13: 5901234123457", "--show-label", "--add-checksum")]
		[InlineData("Code39", "CODE39", "code39.bmp", "Code39: CODE39W", "--add-checksum")]
		[InlineData("Itf", "12345678", "itf.tif", "Itf: 12345678")]
		public void EncodedImagesDecodeBack(string format, string content, string file, string expected, params string[] options)
		{
			// Width and height are the exact pixel size of the written image, as the 320 by 160
			// check shows.
			var (code, output) = Run(new[] { content, file, "--format", format, "--width", "320", "--height", "160" }.Concat(options).ToArray());
			Assert.Equal(0, code);
			Assert.Contains($"{format} barcode written to {file}", output);
			using (var image = new Bitmap(file))
			{
				Assert.Equal(new Size(320, 160), image.Size);
			}
			// A run with only a file name decodes it and prints the format, a colon and the text.
			Assert.Equal(expected, Run(file).Output.Trim());
		}

		[Fact]
		public void DecoderOptionsChooseWhatIsFound()
		{
			// Both 200-pixel codes are made by the program itself, then composed here.
			Run("FIRST", "first.png", "--format", "QRCode", "--width", "200", "--height", "200");
			Run("SECOND", "second.png", "--format", "DataMatrix", "--width", "200", "--height", "200");
			using (var first = new Bitmap("first.png"))
			using (var second = new Bitmap("second.png"))
			using (var both = new Bitmap(400, 200))
			using (var inverted = new Bitmap(200, 200))
			{
				using (var graphics = Graphics.FromImage(both))
				{
					graphics.DrawImage(first, 0, 0, 200, 200);
					graphics.DrawImage(second, 200, 0, 200, 200);
				}
				both.Save("both.png", ImageFormat.Png);
				for (int x = 0; x < 200; x++)
				{
					for (int y = 0; y < 200; y++)
					{
						var color = first.GetPixel(x, y);
						// Each colour channel becomes 255 minus itself, giving light modules on
						// dark.
						inverted.SetPixel(x, y, Color.FromArgb(255 - color.R, 255 - color.G, 255 - color.B));
					}
				}
				inverted.Save("inverted.png", ImageFormat.Png);
			}
			Assert.Equal("QRCode: FIRST", Run("both.png").Output.Trim());
			// --multiple prints one line per code, in the order found.
			Assert.Equal("QRCode: FIRST\nDataMatrix: SECOND", Run("both.png", "--multiple").Output.Trim());
			Assert.Equal("No barcode found.", Run("inverted.png").Output.Trim());
			Assert.Equal("QRCode: FIRST", Run("inverted.png", "--try-inverted", "--try-harder").Output.Trim());
			var (code, output) = Run("missing.png");
			Assert.Equal(1, code);
			Assert.Contains("Error, input file not found: missing.png", output);
		}

		[Fact]
		public void LogFileGetsHeaderAndResults()
		{
			// With no --format the encoder writes Code128, as the decoded line shows.
			Run("LOGGED", "logged.png");
			var (code, output) = Run("--log-file", "run.log", "--log-level", "debug", "logged.png");
			Assert.Equal(0, code);
			Assert.Contains("Code128: LOGGED", output);
			// The log file gets the header as well as the result line that also reaches the
			// console.
			string log = File.ReadAllText("run.log");
			Assert.Contains("Version 1.0.0.0", log);
			Assert.Contains("Code128: LOGGED", log);
		}
	
		/// <summary>A PDF of blank pages, made with PDFsharp; with a password, only that one may modify it.</summary>
		static void MakePdf(string fileName, int pages, string ownerPassword = null)
		{
			using (var document = new PdfSharp.Pdf.PdfDocument())
			{
				for (int i = 0; i < pages; i++)
				{
					document.AddPage();
				}
				if (ownerPassword != null)
				{
					// With a user password set too, the file needs one of the two passwords to
					// open.
					document.SecuritySettings.UserPassword = "user";
					document.SecuritySettings.OwnerPassword = ownerPassword;
				}
				document.Save(fileName);
			}
		}

		[Fact]
		public void StampedPagesDecodeOnTheChosenPages()
		{
			MakePdf("source.pdf", 3);
			// --pages 2- runs from page 2 to the last of the three pages; position and size are
			// PDF units from the bottom-left corner, as the bounds check shows.
			var (code, output) = Run("STAMP-1", "source.pdf", "stamped.pdf", "--format", "QRCode", "--pages", "2-", "--left", "50", "--bottom", "50", "--width", "100", "--height", "100");
			Assert.Equal(0, code);
			Assert.Contains("QRCode barcode written to stamped.pdf", output);
			Assert.Equal("Page 2, QRCode: STAMP-1\nPage 3, QRCode: STAMP-1", Run("stamped.pdf").Output.Trim());
			Assert.Equal("Page 2, QRCode: STAMP-1", Run("stamped.pdf", "--pages", "2").Output.Trim());
			// Page 1 is blank, so 1,3 reports only page 3.
			Assert.Equal("Page 3, QRCode: STAMP-1", Run("stamped.pdf", "--pages", "1,3").Output.Trim());
			using (var document = PdfDocument.Open("stamped.pdf"))
			{
				// PdfPig numbers pages from 1; page 1 was not stamped and has no image.
				Assert.Empty(document.GetPage(1).GetImages());
				var bounds = document.GetPage(2).GetImages().Single().Bounds;
				Assert.Equal(new[] { 50.0, 50.0, 100.0, 100.0 }, new[] { bounds.Left, bounds.Bottom, bounds.Width, bounds.Height }.Select(value => Math.Round(value, 1)));
			}
		}

		[Fact]
		public void StoredContentIsInvisibleText()
		{
			MakePdf("source.pdf", 1);
			Assert.Equal(0, Run("HIDDEN", "source.pdf", "hidden.pdf", "--store-content").Code);
			using (var document = PdfDocument.Open("hidden.pdf"))
			{
				var letters = document.GetPage(1).Letters;
				Assert.Equal("HIDDEN", string.Concat(letters.Select(letter => letter.Value)));
				// Neither means the glyphs are neither filled nor stroked, so the text is present
				// yet invisible; the letters spell only the content.
				Assert.All(letters, letter => Assert.Equal(TextRenderingMode.Neither, letter.RenderingMode));
			}
		}

		[Fact]
		public void PasswordOpensProtectedSource()
		{
			MakePdf("locked.pdf", 1, "owner");
			var (code, output) = Run("X", "locked.pdf", "out.pdf", "--password", "wrong");
			Assert.Equal(1, code);
			// A wrong password ends with exit code 1 and prints only the message.
			Assert.Equal("The specified password is invalid.", output.Trim());
			Assert.Equal(0, Run("LOCKED", "locked.pdf", "out.pdf", "--password", "owner").Code);
			Assert.Equal("Page 1, Code128: LOCKED", Run("out.pdf").Output.Trim());
			// The user password opens the source, which holds only a blank page, so nothing is
			// found.
			Assert.Equal("No barcode found.", Run("locked.pdf", "--password", "user").Output.Trim());
		}

		[Fact]
		public void EncodesOnePagePdfAndSamples()
		{
			// With no source PDF, a new one-page PDF is made and stamped with Code128.
			Assert.Equal(0, Run("ONE PAGE", "one.pdf").Code);
			Assert.Equal("Page 1, Code128: ONE PAGE", Run("one.pdf").Output.Trim());
			var (code, output) = Run("--test-pdf", "--test-svg");
			Assert.Equal(0, code);
			// Samples are written to the current folder, and the full path is printed.
			Assert.Contains(Path.Combine(folder, "BarcodeSamples.pdf"), output);
			string decoded = Run("BarcodeSamples.pdf", "--multiple").Output;
			string html = File.ReadAllText("BarcodeSamples.html");
			var types = Enum.GetValues(typeof(BarcodeType)).Cast<BarcodeType>().Where(type => type != BarcodeType.Unknown).ToList();
			Assert.All(types, type => Assert.Contains($"Page 1, {type}: ", decoded));
			// Each type except Unknown appears exactly once on page 1: the count of page-1 lines
			// must equal the type count.
			Assert.Equal(types.Count, decoded.Split('\n').Count(line => line.StartsWith("Page 1, ")));
			// In the HTML, each type's heading is followed on the next line by its SVG.
			Assert.All(types, type => Assert.Contains($"<h3>{type}</h3>\n<svg", html));
		}
	}
}
