using System.ComponentModel;

namespace BarcoderClient
{
	/// <summary>
	/// Defaults decode a single barcode the quick way, dark bars on a light background only.
	/// </summary>
	internal class DecoderProperties
	{
		[DisplayName("Try harder")]
		public bool TryHarder { get; set; }

		[DisplayName("Try inverted")]
		public bool TryInverted { get; set; }

		[DisplayName("Auto rotate")]
		public bool AutoRotate { get; set; }

		[DisplayName("Detect multiple")]
		public bool DetectMultiple { get; set; }
	}
}
