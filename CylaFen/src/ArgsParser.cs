/*
 * Turns the command line of a barcode tool into a CommandOptions built from the given Barcoder's
 * options, and prints usage text and format lists. Parse walks the arguments once. Bare switches
 * set flags or encoder, decoder and logging options. Switches that need a value consume the next
 * argument. Up to three positional arguments are collected and then mapped to file paths and
 * content. Parse returns false whenever it has printed help or an error, so callers should
 * continue only on true. All output goes through Barcoder logging, with a version header before
 * help and errors.
 */
using Opait.Barcode;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;

namespace CylaFen
{
	internal class ArgsParser
	{
		/// <summary>
		/// The array last passed to Parse; null until Parse has run.
		/// </summary>
		public string[] Args;

		public CommandOptions Options;

		/// <summary>
		/// Set by --test-pdf; while this or CreateSvgSamples is set, Parse skips the positional
		/// mapping, so no content or paths are required.
		/// </summary>
		public bool CreatePdfSamples;

		public bool CreateSvgSamples;

		/// <summary>
		/// Takes the running process name, so the usage lines show whatever name the executable was
		/// launched under.
		/// </summary>
		public static string Program
		{
			get => Process.GetCurrentProcess().ProcessName;
		}

		public IBarcoderOptions BarcoderOptions
		{
			get => Options.BarcoderOptions;
		}

		/// <summary>
		/// Goes through Options.BarcoderOptions on every access, so switches write straight into
		/// the nested encoder options object.
		/// </summary>
		public IEncoderOptions EncoderOptions
		{
			get => Options.BarcoderOptions.EncoderOptions;
		}

		public IDecoderOptions DecoderOptions
		{
			get => Options.BarcoderOptions.DecoderOptions;
		}

		/// <summary>
		/// Values accepted by --log-level, matched after lowercasing, so "Debug" is accepted and
		/// stored as "debug".
		/// </summary>
		public string[] LogLevels = new string[]
		{
			"verbose",
			"debug",
			"information",
			"warning",
			"error",
			"fatal"
		};

		public ArgsParser (Barcoder barcoder)
		{
			Options = new CommandOptions (barcoder.BarcoderOptions);
		}

		/// <summary>
		/// Later switches overwrite earlier ones, so "--width 100 --width 200" leaves 200. Any
		/// unknown, malformed or help switch stops parsing at once and returns false.
		/// </summary>
		public bool Parse (string[] args)
		{
			Args = args;
			string arg1 = null;
			string arg2 = null;
			string arg3 = null;
			for (int i = 0; i < args.Length; i++)
			{
				var arg = args[i];
				// An empty argument is positional, such as empty content to encode.
				if (arg.StartsWith ("-") == false)
				{
					if (arg1 == null)
					{
						arg1 = arg;
					}
					else if (arg2 == null)
					{
						arg2 = arg;
					}
					else if (arg3 == null)
					{
						arg3 = arg;
					}
					else
					{
						PrintError ($"Error, invalid command line argument {arg}");
						return false;
					}
				}
				else
				{
					// A double dash is cut to a single dash and the key is lowercased, so
					// "--Try-Harder" and "-try-harder" both become "-try-harder", and "-h" is left
					// as is.
					var key = (arg.StartsWith ("--") ? arg.Substring (1) : arg).ToLower ();
					switch (key)
					{
					case "-h":
					case "-help":
						PrintHelpMessage ();
						return false;
					case "-help-encode":
						PrintEncoderHelp ();
						return false;
					case "-help-decode":
						PrintDecoderHelp ();
						return false;
					case "-help-pdf":
						PrintPdfHelp ();
						return false;
					case "-test-pdf":
						CreatePdfSamples = true;
						break;
					case "-test-svg":
						CreateSvgSamples = true;
						break;
					case "-formats":
						PrintBarcodeTypes ("Supported Barcode Formats");
						return false;
					case "-add-checksum":
						EncoderOptions.AddChecksum = true;
						break;
					case "-show-label":
						EncoderOptions.ShowText = true;
						break;
					case "-store-content":
						EncoderOptions.StoreContent = true;
						break;
					case "-multiple":
						DecoderOptions.DetectMultiple = true;
						break;
					case "-try-inverted":
						DecoderOptions.TryInverted = true;
						break;
					case "-try-harder":
						DecoderOptions.TryHarder = true;
						break;
					case "-verbose":
						BarcoderOptions.LogLevel = "verbose";
						break;
					// Any key not handled above is treated as taking a value. The next argument is
					// consumed with ++i so the loop skips it; for "--width 120", i moves past
					// "120".
					default:
						string value = i < args.Length - 1 ? args[++i] : null;
						// A value starting with a dash counts as missing, so "--left -5" is
						// rejected rather than read as a negative number. A valueless "--foo" at
						// the end of the line reports a missing value, while "--foo bar" reaches
						// the unknown-argument branch below.
						if (value == null || value.StartsWith ("-"))
						{
							PrintError ($"Error, invalid option or missing value: {arg}.");
							return false;
						}
						switch (key)
						{
						case "-log-file":
							BarcoderOptions.LogFile = value;
							break;
						case "-log-level":
							if (LogLevels.Contains (value.ToLower ()) == false)
							{
								PrintError ($"Error, invalid logging level: {value}.");
								return false;
							}
							BarcoderOptions.LogLevel = value.ToLower ();
							break;
						case "-format":
							// Enum.TryParse here is case-sensitive and also accepts numeric
							// strings, so "5" parses to whatever value the enum has there.
							if (Enum.TryParse<BarcodeType> (value, out var type) == false)
							{
								PrintError ("Error, the barcode format should be one on the following:");
								PrintBarcodeTypes ();
								return false;
							}
							Options.BarcodeType = type;
							break;
						case "-password":
							Options.Password = value;
							break;
						case "-left":
							// A number that fails to parse under the current culture is ignored
							// without an error, and the earlier value stays.
							if (float.TryParse (value, out var left))
							{
								EncoderOptions.Left = left;
							}
							break;
						case "-bottom":
							if (float.TryParse (value, out var bottom))
							{
								EncoderOptions.Bottom = bottom;
							}
							break;
						case "-width":
							if (float.TryParse (value, out var width))
							{
								EncoderOptions.Width = width;
							}
							break;
						case "-height":
							if (float.TryParse (value, out var height))
							{
								EncoderOptions.Height = height;
							}
							break;
						case "-pages":
							// One page list serves both decoding and PDF placement, so it is
							// written to both option sets.
							DecoderOptions.Pages = value;
							EncoderOptions.Pages = value;
							break;
						default:
							PrintError ($"Error, unknown command line argument: {arg}");
							return false;
						}
						break;
					}
				}
			}
			// Positional mapping: one argument is a file to decode; two are content and an output
			// path; three are content, source PDF and destination PDF. For "abc in out.png", both
			// paths get a .pdf extension, giving in.pdf and out.pdf.
			if (CreatePdfSamples == false && CreateSvgSamples == false)
			{
				if (arg1 == null)
				{
					// With no positional argument and no sample switch there is nothing to do, so
					// usage is printed and parsing fails.
					PrintHelpMessage ();
					return false;
				}
				else if (arg2 == null)
				{
					Options.InputFile = arg1;
				}
				else
				{
					Options.Content = arg1;
					if (arg3 == null)
					{
						Options.OutputFile = arg2;
					}
					else
					{
						Options.PdfFile = Path.ChangeExtension (arg2, ".pdf");
						Options.OutputFile = Path.ChangeExtension (arg3, ".pdf");
					}
				}
			}
			return true;
		}

		public static void PrintHeader ()
		{
			var info = FileVersionInfo.GetVersionInfo (Assembly.GetEntryAssembly ().Location);
			Barcoder.LogDebug ($"{info.FileDescription} - Version {info.FileVersion}");
			Barcoder.LogDebug (info.LegalCopyright);
			Barcoder.LogDebug (string.Empty);
		}

		/// <summary>
		/// The header is printed before each error, so an error message always follows the version
		/// lines.
		/// </summary>
		static void PrintError (string message)
		{
			PrintHeader ();
			Barcoder.LogInfo (message);
		}

		static void PrintHelpMessage ()
		{
			PrintHeader ();
			Barcoder.LogInfo ("Usage:");
			Barcoder.LogInfo ($"  {Program} input [options]");
			Barcoder.LogInfo ($"  {Program} content output [options]");
			Barcoder.LogInfo ($"  {Program} content input-pdf output-pdf [options]");
			Barcoder.LogInfo ($"  {Program} --test-pdf");
			Barcoder.LogInfo ($"  {Program} --test-svg");
			Barcoder.LogInfo ($"  {Program} --formats");
			Barcoder.LogInfo ($"  {Program} --help-decode");
			Barcoder.LogInfo ($"  {Program} --help-encode");
			Barcoder.LogInfo ($"  {Program} --help-pdf");
			Barcoder.LogInfo ("");
			Barcoder.LogInfo ("Options:");
			Barcoder.LogInfo ("  content               Text content to encode as a barcode.");
			Barcoder.LogInfo ("  output                Path to the output image or PDF file.");
			Barcoder.LogInfo ("  input                 Path to an existing image or PDF file to decode.");
			Barcoder.LogInfo ("  --log-file logFile    Path to a file for logging events.");
			Barcoder.LogInfo ("  --log-level logLevel  Logging level (verbose, debug, information, warning, error, fatal).");
			Barcoder.LogInfo ("  --test-pdf            Creates a PDF file with multiple barcodes.");
			Barcoder.LogInfo ("  --test-svg            Creates an HTML page with multiple SVG barcodes.");
			Barcoder.LogInfo ("  --formats             List supported barcode formats.");
			Barcoder.LogInfo ("  --help-encode         Show options for encoding barcodes as image files.");
			Barcoder.LogInfo ("  --help-decode         Show options for decoding barcodes from image files.");
			Barcoder.LogInfo ("  --help-pdf            Show options for adding barcodes to PDF files.");
			Barcoder.LogInfo ("");
		}

		static void PrintDecoderHelp ()
		{
			PrintHeader ();
			Barcoder.LogInfo ("Decoding Usage:");
			Barcoder.LogInfo ($"  {Program} input [options]");
			Barcoder.LogInfo ("");
			Barcoder.LogInfo ("Options:");
			Barcoder.LogInfo ("  input                 Path to an existing image file to decode.");
			Barcoder.LogInfo ("  --verbose             Produce verbose output.");
			Barcoder.LogInfo ("  --multiple            Search for multiple barcodes.");
			Barcoder.LogInfo ("  --try-inverted        Detect inverted barcodes.");
			Barcoder.LogInfo ("  --try-harder          Try more advanced, but slower, algorithms.");
			Barcoder.LogInfo ("  --pages PAGES         Page numbers for barcode detection (e.g. 1, 2-5, 8-).");
			Barcoder.LogInfo ("");
		}

		static void PrintEncoderHelp ()
		{
			PrintHeader ();
			Barcoder.LogInfo ("Encoding Usage:");
			Barcoder.LogInfo ($"  {Program} content output [options]");
			Barcoder.LogInfo ("");
			Barcoder.LogInfo ("Options:");
			Barcoder.LogInfo ("  content               Text content to encode as a barcode.");
			Barcoder.LogInfo ("  output                Path to the output image file.");
			Barcoder.LogInfo ("  --format FORMAT       Specify the format of the barcode to encode.");
			Barcoder.LogInfo ("  --add-checksum        Add checksum to barcode if supported.");
			Barcoder.LogInfo ("  --show-label          Print the label under the barcode if supported.");
			Barcoder.LogInfo ("  --width WIDTH         Desired width of the barcode image in pixels.");
			Barcoder.LogInfo ("  --height HEIGHT       Desired height of the barcode image in pixels.");
			Barcoder.LogInfo ("  --verbose             Produce verbose output.");
			Barcoder.LogInfo ("");
		}

		static void PrintPdfHelp ()
		{
			PrintHeader ();
			Barcoder.LogInfo ("Encoding PDF Usage:");
			Barcoder.LogInfo ($"  {Program} content input-pdf output-pdf [options]");
			Barcoder.LogInfo ("");
			Barcoder.LogInfo ("Options:");
			Barcoder.LogInfo ("  content               Text content to encode as a barcode.");
			Barcoder.LogInfo ("  input-pdf             Path to the source PDF file.");
			Barcoder.LogInfo ("  output-pdf            Path to the destination PDF file.");
			Barcoder.LogInfo ("  --password PASSWORD   Password for opening the source PDF, if needed.");
			Barcoder.LogInfo ("  --format FORMAT       Specify the format of the barcode to encode.");
			Barcoder.LogInfo ("  --add-checksum        Add checksum to barcode if supported.");
			Barcoder.LogInfo ("  --show-label          Print the label under the barcode if supported.");
			Barcoder.LogInfo ("  --store-content       Store barcode content as hidden PDF text.");
			Barcoder.LogInfo ("  --left LEFT           Left edge of barcode location in PDF units.");
			Barcoder.LogInfo ("  --bottom BOTTOM       Bottom edge of barcode location in PDF units.");
			Barcoder.LogInfo ("  --width WIDTH         Desired width of the barcode in PDF units.");
			Barcoder.LogInfo ("  --height HEIGHT       Desired height of the barcode in PDF units.");
			Barcoder.LogInfo ("  --pages PAGES         Page numbers for barcode placement (e.g. 1,2-5,8-).");
			Barcoder.LogInfo ("  --verbose             Produce verbose output.");
			Barcoder.LogInfo ("");
		}

		/// <summary>
		/// With a null title no header is printed. This is the form used after a format error,
		/// which has already printed its own header and message.
		/// </summary>
		static void PrintBarcodeTypes (string title = null)
		{
			if (title != null)
			{
				PrintHeader ();
				Barcoder.LogInfo (title);
			}
			foreach (BarcodeType type in Enum.GetValues (typeof (BarcodeType)))
			{
				// Unknown is left out of the list because it cannot be chosen as a format to
				// encode.
				if (type != BarcodeType.Unknown)
				{
					Barcoder.LogInfo ($"  {type}");
				}
			}
		}
	}
}
