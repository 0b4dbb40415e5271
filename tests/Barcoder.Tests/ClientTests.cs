/*
 * Exercises the main window's encoder, decoder and QR tabs and every payload editor end to end,
 * checking output by decoding the produced images with the barcode library. Handlers are invoked
 * by reflection on a shown window rather than by clicks, and modal dialogs are answered by a
 * polling timer queued before the call that opens them. Each instance gets a fresh temporary
 * folder that serves both as the settings home through XDG_CONFIG_HOME and as the place for saved
 * files.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using BarcoderClient;
using Opait.Barcode;
using Opait.Barcode.QRCode;
using ZXing.Client.Result;
using Xunit;

namespace Barcoder.Tests
{
	/// <summary>
	/// Drives the client's main window through its own handlers, under an X display, with the
	/// user's settings folder moved to a folder of its own.
	/// </summary>
	public class ClientTests : IDisposable
	{
		/// <summary>
		/// A new GUID per test instance keeps runs from reading each other's saved settings or
		/// files.
		/// </summary>
		readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "client-" + Guid.NewGuid().ToString("N"))).FullName;

		public ClientTests()
		{
			// Set before any MainForm exists, so settings load from and save into this empty
			// folder, as does a property file a test saves itself.
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", folder);
		}

		public void Dispose()
		{
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", null);
		}

		static MainForm Open()
		{
			var form = new MainForm();
			form.Show();
			// Lets queued messages run so the shown window finishes loading and layout before the
			// test reads its controls.
			Application.DoEvents();
			return form;
		}

		static T Find<T>(Form form, string name) where T : Control
		{
			// Searches all nested controls; Single fails the test if the name is missing or used
			// twice, and the cast fails on another control type.
			return (T)form.Controls.Find(name, true).Single();
		}

		static void Call(Form form, string handler)
		{
			// Handlers are private instance methods called with a null sender; a renamed handler
			// makes GetMethod return null and the call fail.
			typeof(MainForm).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
		}

		/// <summary>Acts on the next modal dialog that opens, from inside its message loop.</summary>
		static void OnDialog(Func<Form, bool> match, Action<Form> act)
		{
			// A Windows Forms timer ticks on the UI thread, also inside the nested loop a modal
			// ShowDialog runs, so it reaches a dialog while the opening call is still blocked; it
			// must be set up before that call.
			var timer = new Timer { Interval = 50 };
			timer.Tick += (sender, e) =>
			{
				// Only visible forms count; where the match tests only for a form other than the
				// main window, any message box qualifies.
				var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Visible && match(form));
				if (dialog != null)
				{
					// Disposed before acting, so each call handles exactly one dialog.
					timer.Dispose();
					act(dialog);
				}
			};
			timer.Start();
		}

		static void SaveAs(string fileName)
		{
			OnDialog(dialog => dialog.Text == "Save As", dialog =>
			{
				// The exact-type check skips ComboBox subclasses, leaving the one editable
				// drop-down that holds the file name; Save then closes the dialog and the handler
				// continues.
				dialog.Controls.OfType<ComboBox>().Single(box => box.GetType() == typeof(ComboBox) && box.DropDownStyle == ComboBoxStyle.DropDown).Text = fileName;
				dialog.Controls.OfType<Button>().Single(button => button.Text == "Save").PerformClick();
			});
		}

		static void Fill(Form editor, string[] values)
		{
			// Text boxes come back in table order, which is label order; fewer values leave the
			// remaining fields untouched, more throw.
			var fields = editor.Controls.OfType<TableLayoutPanel>().Single().Controls.OfType<TextBox>().ToArray();
			for (int i = 0; i < values.Length; i++)
			{
				fields[i].Text = values[i];
			}
		}

		static void FillEditor<T>(DialogResult result, params string[] values) where T : Form
		{
			OnDialog(dialog => dialog is T, dialog =>
			{
				Fill(dialog, values);
				// Setting DialogResult on a modal form closes it with that result, as the OK or
				// Cancel button would.
				dialog.DialogResult = result;
			});
		}

		static BarcodeResult Decode(Image image, DecoderOptions options = null)
		{
			// Returns null when nothing is found, which the decoder tests assert.
			return new BarcodeDecoder(options ?? new DecoderOptions()).Decode((Bitmap)image);
		}

		static byte[] Png(Image image)
		{
			// PNG bytes let two renderings be compared by content.
			using (var stream = new MemoryStream())
			{
				image.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
				return stream.ToArray();
			}
		}

		[Fact]
		public void MainWindowOpensWithSavedQrSettingsAndSavesThemOnClose()
		{
			// Saved before Open so the window starts from these values instead of the defaults.
			new QRCoderProperties { Size = 222, ErrorCorrection = Ecc.Q, ForeColor = Color.Navy }.Save();
			using (var form = Open())
			{
				Assert.Equal(new[] { "Encoder", "Decoder", "QR-Coder" }, Find<TabControl>(form, "tabControl").TabPages.Cast<TabPage>().Select(page => page.Text));
				Assert.NotNull(form.Icon);
				// The encode button's bottom edge must lie inside its tab page, so it is not cut
				// off.
				Assert.True(Find<Button>(form, "EncoderEncodeButton").Bottom < Find<TabPage>(form, "EncoderTab").Height);
				var settings = (QRCoderProperties)Find<PropertyGrid>(form, "QROptionsGrid").SelectedObject;
				Assert.Equal(new object[] { 222, Ecc.Q, Color.Navy.ToArgb() }, new object[] { settings.Size, settings.ErrorCorrection, settings.ForeColor.ToArgb() });
				settings.Size = 250;
				// Closing is what writes the changed Size, which the XML check below reads back.
				form.Close();
			}
			var file = Path.Combine(folder, "Opait", "QREncoder.xml");
			Assert.Equal("250", XElement.Load(file).Element("Size").Value);

			// A file without its colours falls back to every default.
			File.WriteAllText(file, "<QREncoder><Size>100</Size></QREncoder>");
			var loaded = QRCoderProperties.Load();
			// Even the Size of 100 in the file is dropped: the load yields 300 and Ecc.L.
			Assert.Equal(new object[] { 300, Ecc.L }, new object[] { loaded.Size, loaded.ErrorCorrection });
		}

		[Fact]
		public void EncoderTabEncodesSavesAndTests()
		{
			using (var form = Open())
			{
				var content = Find<RichTextBox>(form, "EncoderContentTextBox");
				var preview = Find<PictureBox>(form, "EncoderPicBox");
				// Content of only spaces leaves the encode button disabled.
				content.Text = "  ";
				Assert.False(Find<Button>(form, "EncoderEncodeButton").Enabled);

				Find<ComboBox>(form, "EncoderTypeCombo").SelectedItem = BarcodeType.Code128;
				content.Text = "HELLO-123";
				((EncoderProperties)Find<PropertyGrid>(form, "EncoderOptionsGrid").SelectedObject).IncludeLabel = true;
				Call(form, "EncodeButton_Click");
				// With a label included, the Code128 preview is 400 by 100 and still decodes to
				// its text.
				Assert.Equal(new Size(400, 100), preview.Image.Size);
				Assert.Equal("HELLO-123", Decode(preview.Image).Text);
				// A QR code encoded since then is not what the Encoder tab saves.
				Find<TextBox>(form, "QRContentTextBox").Text = "other tab";
				Call(form, "QREncodeButton_Click");

				// Each pass queues the Save As answer first, because SaveButton_Click blocks in
				// the dialog; the file extension decides the written format.
				foreach (var name in new[] { "code.png", "code.svg", "code.jpg" })
				{
					SaveAs(Path.Combine(folder, name));
					Call(form, "SaveButton_Click");
				}
				Assert.Equal("HELLO-123", Decode(Image.FromFile(Path.Combine(folder, "code.jpg"))).Text);
				// The SVG holds an XML header and the label as a text element.
				Assert.StartsWith("<?xml", File.ReadAllText(Path.Combine(folder, "code.svg")));
				Assert.Contains(">HELLO-123</text>", File.ReadAllText(Path.Combine(folder, "code.svg")));

				string results = null;
				// Queued before the Test click, which blocks while the results window is open; the
				// text is copied out before closing it.
				OnDialog(dialog => dialog is ResultsForm, dialog =>
				{
					results = dialog.Controls.OfType<RichTextBox>().Single().Text;
					dialog.Close();
				});
				Call(form, "TestButton_Click");
				Assert.Contains("Barcode Type: Code128", results);
				Assert.Contains("HELLO-123", results);

				// Content the format rejects shows its message and keeps the preview.
				var image = preview.Image;
				bool shown = false;
				// Any second form counts, here the message box that the rejected content raises.
				OnDialog(dialog => dialog != form, dialog =>
				{
					shown = true;
					dialog.Close();
				});
				// EAN-13 takes digits only, so ABC is rejected.
				Find<ComboBox>(form, "EncoderTypeCombo").SelectedItem = BarcodeType.Ean13;
				content.Text = "ABC";
				Call(form, "EncodeButton_Click");
				Assert.True(shown);
				Assert.Same(image, preview.Image);
			}
		}

		[Fact]
		public void DecoderTabListsWhatItsOptionsFind()
		{
			var renderer = new BarcodeBitmapRenderer(new EncoderOptions());
			using (var both = new Bitmap(400, 200))
			using (var graphics = Graphics.FromImage(both))
			{
				graphics.Clear(Color.White);
				// A QR code on the left and a Data Matrix on the right, each 200 pixels square, on
				// one white 400 by 200 image.
				graphics.DrawImage(renderer.RenderBarcode(Barcode.Create(BarcodeType.QRCode, "https://example.com/a"), 200, 200), 0, 0);
				graphics.DrawImage(renderer.RenderBarcode(Barcode.Create(BarcodeType.DataMatrix, "SECOND"), 200, 200), 200, 0);
				both.Save(Path.Combine(folder, "both.png"));
			}
			// An untouched bitmap holds no barcode at all.
			new Bitmap(100, 100).Save(Path.Combine(folder, "blank.png"));

			using (var form = Open())
			{
				var results = Find<RichTextBox>(form, "DecoderContentTextBox");
				var options = (DecoderProperties)Find<PropertyGrid>(form, "DecoderOptionsGrid").SelectedObject;
				Find<TextBox>(form, "DecoderImageTextBox").Text = Path.Combine(folder, "both.png");
				// Setting the path alone loads the preview, without any button.
				Assert.NotNull(Find<PictureBox>(form, "DecoderPicBox").Image);
				Call(form, "DecodeButton_Click");
				// Without DetectMultiple only the first code, the QR URL, is reported.
				Assert.Contains("Results Type: URI", results.Text);
				Assert.DoesNotContain("SECOND", results.Text);
				options.DetectMultiple = true;
				Call(form, "DecodeButton_Click");
				Assert.Contains("Barcode Type: DataMatrix", results.Text);
				Assert.Contains("https://example.com/a", results.Text);

				Find<TextBox>(form, "DecoderImageTextBox").Text = Path.Combine(folder, "blank.png");
				Call(form, "DecodeButton_Click");
				Assert.Equal("No barcode recognized", results.Text.Trim());

				// A file that is no image shows its error and leaves nothing to decode.
				File.WriteAllText(Path.Combine(folder, "text.png"), "not an image");
				bool shown = false;
				// Queued before the path is set, since setting it opens the error dialog at once,
				// as the check right after confirms.
				OnDialog(dialog => dialog != form, dialog =>
				{
					shown = true;
					dialog.Close();
				});
				Find<TextBox>(form, "DecoderImageTextBox").Text = Path.Combine(folder, "text.png");
				Assert.True(shown);
				Assert.Null(Find<PictureBox>(form, "DecoderPicBox").Image);
				Assert.False(Find<Button>(form, "DecoderDecodeButton").Enabled);
			}

			// Light on dark needs TryInverted; a 1D code turned upright needs AutoRotate.
			var light = new BarcodeBitmapRenderer(new EncoderOptions { BarColor = Color.White, BackColor = Color.Black }).RenderBarcode(Barcode.Create(BarcodeType.QRCode, "INVERTED"), 200, 200);
			// Default options miss light modules on a dark ground; TryInverted finds them.
			Assert.Null(Decode(light));
			Assert.Equal("INVERTED", Decode(light, new DecoderOptions { TryInverted = true }).Text);
			var upright = new Bitmap(100, 300);
			using (var graphics = Graphics.FromImage(upright))
			{
				// Translating by 100 then turning 90 degrees maps drawing point (x, y) to (100 -
				// y, x), so the 300 by 100 Code128 fills the 100 by 300 bitmap with its bars lying
				// across.
				graphics.TranslateTransform(100, 0);
				graphics.RotateTransform(90);
				graphics.DrawImage(renderer.RenderBarcode(Barcode.Create(BarcodeType.Code128, "ROTATED"), 300, 100), 0, 0, 300, 100);
			}
			Assert.Null(Decode(upright));
			Assert.Equal("ROTATED", Decode(upright, new DecoderOptions { AutoRotate = true }).Text);
		}

		[Fact]
		public void QrTabEncodesTypedTextAndEditorContent()
		{
			using (var form = Open())
			{
				var preview = Find<PictureBox>(form, "QRPicBox");
				var payload = Find<ComboBox>(form, "PayloadCombo");
				var settings = (QRCoderProperties)Find<PropertyGrid>(form, "QROptionsGrid").SelectedObject;
				// The window opens on plain text, which has no editor.
				Assert.Equal(PayloadType.Text, payload.SelectedValue);
				Assert.False(Find<Button>(form, "PayloadEditButton").Enabled);

				Find<TextBox>(form, "QRContentTextBox").Text = "typed text";
				Call(form, "QREncodeButton_Click");
				// The default QR size is 300 by 300.
				Assert.Equal(new Size(300, 300), preview.Image.Size);
				Assert.Equal("typed text", Decode(preview.Image).Text);

				// Choosing a payload opens its editor at once, so the answer is queued first; OK
				// encodes the editor's content without the encode button.
				FillEditor<UrlEditor>(DialogResult.OK, "https://example.com/qr");
				payload.SelectedValue = PayloadType.Url;
				var result = Decode(preview.Image);
				Assert.Equal(new object[] { ParsedResultType.URI, "https://example.com/qr" }, new object[] { result.ResultType, result.Text });

				var image = preview.Image;
				// A cancelled editor leaves the previous image in place.
				FillEditor<PhoneEditor>(DialogResult.Cancel, "+15551234567");
				payload.SelectedValue = PayloadType.Phone;
				Assert.Same(image, preview.Image);

				settings.Size = 200;
				settings.ErrorCorrection = Ecc.L;
				Call(form, "QREncodeButton_Click");
				var low = Png(preview.Image);
				settings.ErrorCorrection = Ecc.H;
				Call(form, "QREncodeButton_Click");
				Assert.Equal(new Size(200, 200), preview.Image.Size);
				// At the same 200-pixel size, the higher correction level gives a different image.
				Assert.NotEqual(low, Png(preview.Image));
				settings.ForeColor = Color.Navy;
				SaveAs(Path.Combine(folder, "qr.svg"));
				Call(form, "QRSaveButton_Click");
				var svg = File.ReadAllText(Path.Combine(folder, "qr.svg"));
				// The SVG keeps the 200-pixel size in its viewBox and writes navy as rgb(0,0,128).
				Assert.Contains("viewBox=\"0 0 200 200\"", svg);
				Assert.Contains("fill=\"rgb(0,0,128)\"", svg);

				Call(form, "QRCopyButton_Click");
				Assert.True(Clipboard.ContainsImage());
			}
		}

		[Theory]
		[InlineData(typeof(BookmarkEditor), ParsedResultType.URI, "https://example.com/b", "Example", "https://example.com/b")]
		[InlineData(typeof(CalendarEditor), ParsedResultType.CALENDAR, "Team; review", "Team; review", "2026-12-24 18:00", "2026-12-24 19:00", "Room 1")]
		[InlineData(typeof(ContactEditor), ParsedResultType.ADDRESSBOOK, "Jane Doe", "Jane Doe", "+15550100", "jane@example.com")]
		[InlineData(typeof(EmailEditor), ParsedResultType.EMAIL_ADDRESS, "jane@example.com", "jane@example.com", "Hi", "See you: at 5")]
		[InlineData(typeof(GeoEditor), ParsedResultType.GEO, "48.8582", "48.8582", "2.2945")]
		[InlineData(typeof(PhoneEditor), ParsedResultType.TEL, "+15550100", "+15550100")]
		[InlineData(typeof(SmsEditor), ParsedResultType.SMS, "Running late", "+15550100", "Running late")]
		[InlineData(typeof(UrlEditor), ParsedResultType.URI, "https://example.com/u", "https://example.com/u")]
		[InlineData(typeof(WifiEditor), ParsedResultType.WIFI, "Home;Net", "Home;Net", "pa:ss", "WPA")]
		public void EditorContentDecodesAsItsPayload(Type editorType, ParsedResultType type, string shown, params string[] values)
		{
			// The editor is never shown; its fields exist from the constructor, so they can be
			// filled and read right away.
			using (var editor = (Form)Activator.CreateInstance(editorType))
			{
				Fill(editor, values);
				// The editor type arrives as a Type, so Content is read by reflection.
				string content = (string)editorType.GetProperty("Content").GetValue(editor);
				var image = new BarcodeBitmapRenderer(new EncoderOptions()).RenderBarcode(Barcode.Create(BarcodeType.QRCode, content), 300, 300);
				var result = Decode(image);
				Assert.Equal(type, result.ResultType);
				// shown is the part of the parsed text the reader must return; several cases carry
				// semicolons or colons to prove escaping keeps fields whole.
				Assert.Contains(shown, result.ParsedText);
			}
		}
	}
}
