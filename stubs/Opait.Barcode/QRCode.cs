// Stand-in for the maker's barcode library (Opait.Barcode): the QR payload kinds the client offers.
using System.ComponentModel;

namespace Opait.Barcode.QRCode
{
	public enum PayloadType
	{
		[Description("Bookmark")]
		Bookmark,
		[Description("Calendar event")]
		Calendar,
		[Description("Contact")]
		Contact,
		[Description("Email")]
		Email,
		[Description("Geo location")]
		GeoLocation,
		[Description("Phone number")]
		Phone,
		[Description("SMS")]
		Sms,
		[Description("Text")]
		Text,
		[Description("URL")]
		Url,
		[Description("WiFi network")]
		WiFi
	}
}
