// Stand-in for the maker's barcode library (Opait.Barcode): only what the two programs call,
// with the barcode work handed to ZXing.Net.
using ZXing;

namespace Opait.Barcode
{
	/// <summary>
	/// Each member carries the value of the ZXing format it stands for, so a cast converts
	/// between the two. Only formats that ZXing can both encode and decode are listed.
	/// </summary>
	public enum BarcodeType
	{
		Unknown = 0,
		Aztec = (int)BarcodeFormat.AZTEC,
		Codabar = (int)BarcodeFormat.CODABAR,
		Code39 = (int)BarcodeFormat.CODE_39,
		Code93 = (int)BarcodeFormat.CODE_93,
		Code128 = (int)BarcodeFormat.CODE_128,
		DataMatrix = (int)BarcodeFormat.DATA_MATRIX,
		Ean8 = (int)BarcodeFormat.EAN_8,
		Ean13 = (int)BarcodeFormat.EAN_13,
		Itf = (int)BarcodeFormat.ITF,
		Msi = (int)BarcodeFormat.MSI,
		Pdf417 = (int)BarcodeFormat.PDF_417,
		QRCode = (int)BarcodeFormat.QR_CODE,
		UpcA = (int)BarcodeFormat.UPC_A,
		UpcE = (int)BarcodeFormat.UPC_E
	}
}
