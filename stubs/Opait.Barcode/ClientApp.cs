// Stand-in for the maker's client services (Opait.Barcode): the About box, the licence dialog and
// the update check. Neither the licence server nor the update server is rebuilt: the licence
// server's stand-in refuses every key, and the update server's knows no newer version.
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Opait.Barcode
{
	public static class ClientApp
	{
		public static void AboutDialog()
		{
			var copyright = Assembly.GetEntryAssembly()?.GetCustomAttribute<AssemblyCopyrightAttribute>()?.Copyright;
			MessageBox.Show($"{Application.ProductName}\nVersion {Application.ProductVersion}\n{copyright}", "About " + Application.ProductName);
		}

		public static void ManageLicenseDialog()
		{
			using (var form = new Form { Text = "License", ClientSize = new Size(400, 110), FormBorderStyle = FormBorderStyle.FixedDialog, MaximizeBox = false, MinimizeBox = false, StartPosition = FormStartPosition.CenterScreen })
			{
				var keyBox = new TextBox { Location = new Point(12, 32), Width = 376 };
				var status = new Label { Location = new Point(12, 62), AutoSize = true, Text = "No license is active." };
				var activateButton = new Button { Text = "Activate", Location = new Point(232, 80) };
				var closeButton = new Button { Text = "Close", Location = new Point(313, 80), DialogResult = DialogResult.Cancel };
				activateButton.Click += (sender, e) => status.Text = ActivateKey(keyBox.Text.Trim()) ? "The license is active." : "The license server refused this key.";
				form.Controls.AddRange(new Control[] { new Label { Text = "License key:", Location = new Point(12, 12), AutoSize = true }, keyBox, status, activateButton, closeButton });
				form.AcceptButton = activateButton;
				form.CancelButton = closeButton;
				form.ShowDialog();
			}
		}

		/// <summary>The licence server's stand-in: it refuses every key.</summary>
		static bool ActivateKey(string key)
		{
			return false;
		}

		/// <summary>The update server's stand-in knows no version newer than this one, so nothing is offered.</summary>
		public static void CheckForUpdates()
		{
		}
	}
}
