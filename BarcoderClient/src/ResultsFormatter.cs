/*
 * Writes barcode recognition results into a rich text box. Each result gets bold blue labels with
 * plain values, a timestamp when present, the parsed text, and the raw text only when it differs
 * from the parsed text. Results and sections are divided by 50-character rule lines, and the caret
 * is moved back to the start at the end.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Opait.Barcode;

namespace BarcoderClient
{
	/// <summary>
	/// The text box goes on drawing its text with the bold font after the formatter is disposed,
	/// so the font is left to the collector, which frees it once the box no longer holds it.
	/// </summary>
	internal sealed class ResultsFormatter : IDisposable
	{
		readonly RichTextBox textBox;
		readonly Font BoldFont;

		public ResultsFormatter(RichTextBox textBox)
		{
			this.textBox = textBox;
			BoldFont = new Font(textBox.Font, FontStyle.Bold);
		}

		public void FormatResults(BarcodeResult[] results)
		{
			// A null array gets a bold notice, while an empty array just clears the box.
			if (results == null)
			{
				textBox.Text = string.Empty;
				AppendLine("No barcode recognized", true);
				return;
			}

			textBox.Text = string.Empty;
			for (int i = 0; i < results.Length; ++i)
			{
				if (i > 0)
				{
					AddLine(50);
				}

				FormatNextResult(results[i]);
			}

			textBox.SelectionStart = 0;
		}

		void FormatNextResult(BarcodeResult result)
		{
			AppendField("Barcode Type: ", result.BarcodeType.ToString());
			AppendField("Results Type: ", result.ResultType.ToString());
			if (result.TimeStamp != null)
			{
				AppendField("Date & Time:  ", result.TimeStamp.ToString());
			}

			AddLine(50);
			AppendBlock(result.ParsedText);
			AppendLine();

			if (result.ParsedText != result.Text)
			{
				AddLine(50);
				AppendLine("Raw Text:", true);
				AppendBlock(result.Text);
			}
		}

		void AppendField(string name, string value)
		{
			AppendText(name, true);
			AppendLine(value, false);
		}

		void AddLine(int length = 50)
		{
			AppendLine(new string('─', length), false);
		}

		void AppendBlock(string block)
		{
			// Normalizes line endings in two steps so "\r\n" isn't doubled: "a\r\nb" becomes
			// "a\nb" and then gets Environment.NewLine once.
			textBox.AppendText(block.Replace("\r\n", "\n").Replace("\n", Environment.NewLine));
		}

		void AppendText(string text, bool bold = false)
		{
			// Font and color are set before every append, so plain text doesn't carry over the
			// bold blue of a previous label.
			textBox.SelectionFont = bold ? BoldFont : textBox.Font;
			textBox.SelectionColor = bold ? Color.Blue : textBox.ForeColor;
			textBox.AppendText(text);
		}

		void AppendLine(string text, bool bold = false)
		{
			AppendText(text, bold);
			AppendLine();
		}

		void AppendLine()
		{
			textBox.AppendText(Environment.NewLine);
		}

		public void Dispose()
		{
		}
	}
}
