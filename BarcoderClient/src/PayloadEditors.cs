/*
 * Builds modal dialogs that collect a few text fields and turn them into QR payload strings. The
 * base lays out one label and one text box per label name, in order, above an OK/Cancel strip, and
 * exposes the boxes through a zero-based indexer. Each subclass passes its title and labels, seeds
 * defaults through the indexer, and composes Content from the trimmed field values. Content is
 * built from the boxes each time it is read, so it reflects what they hold whether or not the
 * dialog was shown or accepted.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace BarcoderClient
{
	/// <summary>
	/// A modal form of labelled text fields with OK and Cancel. Content gives the fields as the
	/// payload text that QR readers know, and answers before the form was ever shown.
	/// </summary>
	internal abstract class PayloadEditor : Form
	{
		/// <summary>
		/// One box per constructor label, in the same order, so index i of the indexer is the field
		/// beside labels[i].
		/// </summary>
		readonly TextBox[] fields;

		protected PayloadEditor(string title, params string[] labels)
		{
			var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(8) };
			var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
			var cancelButton = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
			var okButton = new Button { Text = "OK", DialogResult = DialogResult.OK };

			table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
			table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
			// Each label and its box are added back to back, so the two-column table wraps them
			// into one row per label.
			fields = labels.Select(label =>
			{
				var field = new TextBox { Anchor = AnchorStyles.Left | AnchorStyles.Right };
				table.Controls.Add(new Label { Text = label, AutoSize = true, Anchor = AnchorStyles.Left });
				table.Controls.Add(field);
				return field;
			}).ToArray();
			buttons.Controls.Add(cancelButton);
			buttons.Controls.Add(okButton);

			Text = title;
			// Height grows 30 pixels a field plus 60 for padding and buttons: four labels give a
			// 400 by 180 client area.
			ClientSize = new Size(400, labels.Length * 30 + 60);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			// Enter presses OK and Escape presses Cancel; either button's DialogResult closes a
			// modal dialog with that result.
			AcceptButton = okButton;
			CancelButton = cancelButton;
			Controls.Add(table);
			Controls.Add(buttons);
		}

		public abstract string Content { get; }

		protected string this[int index]
		{
			// Reads trim surrounding spaces, so a field of only blanks yields an empty value;
			// writes store the text as given.
			get { return fields[index].Text.Trim(); }
			set { fields[index].Text = value; }
		}

		/// <summary>
		/// Backslash-escapes the characters that end or split a field in MECARD-style payloads.
		/// </summary>
		protected static string Escape(string value)
		{
			// One pass puts a backslash before each backslash, semicolon, comma, colon or double
			// quote, so a;b:c becomes a\;b\:c and added backslashes are not escaped again.
			return Regex.Replace(value, @"([\\;,:""])", @"\$1");
		}
	}

	internal class BookmarkEditor : PayloadEditor
	{
		public BookmarkEditor() : base("Bookmark", "Title:", "URL:")
		{
			this[1] = "https://";
		}

		/// <summary>
		/// Only semicolons in the URL are escaped; Escape would also backslash the colon after the
		/// scheme.
		/// </summary>
		public override string Content => $"MEBKM:TITLE:{Escape(this[0])};URL:{this[1].Replace(";", "\\;")};;";
	}

	internal class CalendarEditor : PayloadEditor
	{
		public CalendarEditor() : base("Calendar event", "Summary:", "Start:", "End:", "Location:")
		{
			// Start defaults to 09:00 tomorrow and end to 10:00, in the same invariant pattern
			// that ToICalendar parses back.
			this[1] = DateTime.Today.AddDays(1).AddHours(9).ToString("yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture);
			this[2] = DateTime.Today.AddDays(1).AddHours(10).ToString("yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture);
		}

		public override string Content => string.Join("\r\n", "BEGIN:VEVENT", "SUMMARY:" + this[0], "DTSTART:" + ToICalendar(this[1]),
			"DTEND:" + ToICalendar(this[2]), "LOCATION:" + this[3], "END:VEVENT");

		/// <summary>Dates that do not parse are passed on as typed.</summary>
		static string ToICalendar(string date)
		{
			// A parsed value is rewritten as eight date digits, a literal T and six time digits,
			// so 18:00 ends as T180000.
			return DateTime.TryParse(date, CultureInfo.InvariantCulture, DateTimeStyles.None, out var value) ? value.ToString("yyyyMMdd'T'HHmmss") : date;
		}
	}

	internal class ContactEditor : PayloadEditor
	{
		public ContactEditor() : base("Contact", "Name:", "Phone:", "Email:")
		{
		}

		public override string Content => $"MECARD:N:{Escape(this[0])};TEL:{Escape(this[1])};EMAIL:{Escape(this[2])};;";
	}

	internal class EmailEditor : PayloadEditor
	{
		public EmailEditor() : base("Email", "To:", "Subject:", "Body:")
		{
		}

		public override string Content => $"MATMSG:TO:{Escape(this[0])};SUB:{Escape(this[1])};BODY:{Escape(this[2])};;";
	}

	internal class GeoEditor : PayloadEditor
	{
		public GeoEditor() : base("Geo location", "Latitude:", "Longitude:")
		{
			// Both coordinates start at 0, giving geo:0,0 until edited.
			this[0] = this[1] = "0";
		}

		public override string Content => $"geo:{this[0]},{this[1]}";
	}

	internal class PhoneEditor : PayloadEditor
	{
		public PhoneEditor() : base("Phone number", "Number:")
		{
		}

		public override string Content => "tel:" + this[0];
	}

	internal class SmsEditor : PayloadEditor
	{
		public SmsEditor() : base("SMS", "Number:", "Message:")
		{
		}

		public override string Content => $"SMSTO:{this[0]}:{this[1]}";
	}

	internal class UrlEditor : PayloadEditor
	{
		public UrlEditor() : base("URL", "URL:")
		{
			this[0] = "https://";
		}

		public override string Content => this[0];
	}

	internal class WifiEditor : PayloadEditor
	{
		public WifiEditor() : base("WiFi network", "Network name:", "Password:", "Security (WPA, WEP or nopass):")
		{
			// Security defaults to WPA and goes into the T field exactly as typed.
			this[2] = "WPA";
		}

		/// <summary>
		/// Name and password are escaped so a semicolon inside them does not end the field:
		/// Home;Net is written as Home\;Net.
		/// </summary>
		public override string Content => $"WIFI:T:{this[2]};S:{Escape(this[0])};P:{Escape(this[1])};;";
	}
}
