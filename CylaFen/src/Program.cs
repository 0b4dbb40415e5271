/*
 * Parses the command line into the barcoder's options, then does one kind of work, first match
 * winning: sample files, decoding an input file, drawing a barcode onto a PDF, or writing a
 * barcode file. Failures in that work are logged and return 1.
 */
using Opait.Barcode;
using System;

namespace CylaFen
{
	internal static class Program
	{
		/// <summary>
		/// Returns 0 when the chosen work succeeds; 1 when the arguments stop the program or the work
		/// fails, whose message is logged.
		/// </summary>
		static int Main (string[] args)
		{
			var barcoder = new Barcoder ();
			var parser = new ArgsParser (barcoder);
			if (parser.Parse (args) == false)
			{
				return 1;
			}
			ArgsParser.PrintHeader ();
			var options = parser.Options;
			try
			{
				// Both sample flags may be set, and each writes its own file; input and content
				// options are then ignored.
				if (parser.CreatePdfSamples || parser.CreateSvgSamples)
				{
					if (parser.CreatePdfSamples)
					{
						barcoder.CreatePdfSamples ();
					}
					if (parser.CreateSvgSamples)
					{
						barcoder.CreateSvgSamples ();
					}
				}
				else if (options.InputFile != null)
				{
					barcoder.Decode (options.InputFile, options.Password);
				}
				else if (options.PdfFile != null)
				{
					barcoder.Encode (options.Content, options.BarcodeType, options.PdfFile, options.OutputFile, options.Password);
				}
				else
				{
					// With neither an input file nor a PDF, the output's extension picks an image
					// or a one-page PDF.
					barcoder.Encode (options.Content, options.BarcodeType, options.OutputFile);
				}
				return 0;
			}
			catch (Exception ex)
			{
				Barcoder.LogError (ex.Message);
				return 1;
			}
		}
	}
}
