/*
 * Opens a read-only, non-wrapping text window that shows decoded barcode results and closes with
 * OK. The constructor builds the controls, then has a ResultsFormatter write the results into the
 * box and disposes it.
 */
using System.Drawing;
using System.Windows.Forms;
using Opait.Barcode;

namespace BarcoderClient
{
	/// <summary>
	/// Shows decoded results, written by ResultsFormatter, and closes with OK.
	/// </summary>
	internal class ResultsForm : Form
	{
		public ResultsForm(BarcodeResult[] results)
		{
			var textBox = new RichTextBox { Dock = DockStyle.Fill, ReadOnly = true, WordWrap = false, BackColor = Color.White };
			var okButton = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };

			Text = "Results";
			ClientSize = new Size(420, 260);
			StartPosition = FormStartPosition.CenterParent;
			AcceptButton = okButton;
			Controls.Add(textBox);
			Controls.Add(okButton);

			using (var formatter = new ResultsFormatter(textBox))
			{
				formatter.FormatResults(results);
			}
		}
	}
}
