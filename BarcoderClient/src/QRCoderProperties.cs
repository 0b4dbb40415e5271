/*
 * Holds QR encoder settings along with their XML form and a per-user settings file. Load reads
 * that file from the user's application data folder and falls back to defaults on any failure,
 * while Save writes ToXml to the same path. FromXml applies stored values on top of the
 * constructor defaults. A nested converter lets the error-correction levels be shown and entered
 * by their description text.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Xml.Linq;
using System.IO;

namespace BarcoderClient
{
	internal class QRCoderProperties
	{
		[DisplayName("Barcode size")]
		public int Size { get; set; }

		[DisplayName("Error correction")]
		[TypeConverter(typeof(EnumDescriptionConverter))]
		public Ecc ErrorCorrection { get; set; }

		[DisplayName("Background color")]
		public Color BackColor { get; set; }

		[DisplayName("Foreground color")]
		public Color ForeColor { get; set; }

		public QRCoderProperties()
		{
			Size = 300;
			ErrorCorrection = Ecc.L;
			BackColor = Color.White;
			ForeColor = Color.Black;
		}

		/// <summary>
		/// Runs the default constructor first, so any value FromXml leaves unset keeps its default.
		/// </summary>
		public QRCoderProperties(XElement xml): this() 
		{
			FromXml(xml);
		}

		public static QRCoderProperties Load()
		{
			// Any exception, such as a missing file, malformed XML or an unparsable value,
			// discards the whole file and returns all defaults instead of a partial load.
			try
			{
				return new QRCoderProperties(XElement.Load(GetFileName()));
			}
			catch
			{
				return new QRCoderProperties();
			}
		}

		public void Save()
		{
			ToXml().Save(GetFileName());
		}

		public void FromXml(XElement xml)
		{
			// A missing Size or Error element leaves the current value, and a non-numeric Size
			// throws FormatException.
			XElement sizeElement = xml.Element("Size");
			if (sizeElement != null)
			{
				Size = Int32.Parse(sizeElement.Value);
			}

			XElement errorElement = xml.Element("Error");
			if (errorElement != null)
			{
				// Parses the enum name that ToXml writes, so "M" becomes Ecc.M; the description
				// text is not accepted here.
				ErrorCorrection = (Ecc)Enum.Parse(typeof(Ecc), errorElement.Value);
			}

			BackColor = ParseColor(xml.Element("BackColor").Value, BackColor);
			ForeColor = ParseColor(xml.Element("ForeColor").Value, ForeColor);
		}

		public XElement ToXml()
		{
			// Colors are written in HTML form, e.g. Color.White as "White" and custom colors as
			// #RRGGBB, which ParseColor reads back through FromHtml.
			return new XElement("QREncoder",
				new XElement("Size", Size),
				new XElement("Error", ErrorCorrection),
				new XElement("BackColor", ColorTranslator.ToHtml(BackColor)),
				new XElement("ForeColor", ColorTranslator.ToHtml(ForeColor)));
		}

		private static Color ParseColor(string value, Color defaultColor)
		{
			if (String.IsNullOrEmpty(value))
				return defaultColor;

			return ColorTranslator.FromHtml(value);
		}

		private static string GetFileName()
		{
			// Creates the folder on every call, so Save works on first use even before the folder
			// exists.
			var folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Opait");
			Directory.CreateDirectory(folder);

			return Path.Combine(folder, "QREncoder.xml");
		}

		private class EnumDescriptionConverter : EnumConverter
		{
			public EnumDescriptionConverter(Type type)
				: base(type)
			{ }

			public override bool CanConvertTo(ITypeDescriptorContext context, Type destType)
			{
				return destType == typeof(string);
			}

			public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destType)
			{
				// Finds the enum field by name and returns its Description, e.g. Ecc.Q becomes "Q
				// (25% correction)"; a field without one falls back to its name.
				DescriptionAttribute desc = (DescriptionAttribute)Attribute.GetCustomAttribute(EnumType.GetField(Enum.GetName(EnumType, value)), typeof(DescriptionAttribute));
				return desc == null ? value.ToString() : desc.Description;
			}

			public override bool CanConvertFrom(ITypeDescriptorContext context, Type srcType)
			{
				return srcType == typeof(string);
			}

			public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
			{
				// Tries each field's Description first and then parses the text as a plain name,
				// so both "H (30% correction)" and "H" give Ecc.H.
				foreach (var field in EnumType.GetFields())
				{
					DescriptionAttribute desc = (DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));
					if (desc != null && (string)value == desc.Description)
						return Enum.Parse(EnumType, field.Name);
				}

				return Enum.Parse(EnumType, (string)value);
			}
		}
	}

	public enum Ecc
	{
		[Description("L (7% correction)")]
		L,

		[Description("M (15% correction)")]
		M,

		[Description("Q (25% correction)")]
		Q,

		[Description("H (30% correction)")]
		H
	}
}
