/*
 * Drives three tabs: the Encoder tab turns trimmed text into a barcode of the chosen BarcodeType,
 * the Decoder tab reads one or several barcodes from an image file, and the QR tab builds QR
 * content through per-payload editor dialogs. Each tab's options live in its PropertyGrid's
 * SelectedObject, reached through a casting property, so Load must assign them before any handler
 * reads them. Encoding keeps the created Barcode and the rendered bitmap side by side, and both
 * encoders share SaveImage, which writes the bitmap for raster formats and asks a callback for SVG
 * text. QR options are restored in Load and written back when the form closes.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Opait.Barcode;


namespace BarcoderClient
{
  public partial class MainForm : Form
  {
    /// <summary>
    /// The same editor instance is reused for every edit, so its Content still holds the last entry
    /// after the dialog closes and SetContentText can show it again when the payload type is
    /// re-selected.
    /// </summary>
    BookmarkEditor   BookmarkEditor = new BookmarkEditor();
    CalendarEditor   CalendarEditor = new CalendarEditor();
    ContactEditor    ContactEditor  = new ContactEditor();
    EmailEditor      EmailEditor    = new EmailEditor();
    GeoEditor        GeoEditor      = new GeoEditor();
    PhoneEditor      PhoneEditor    = new PhoneEditor();
    SmsEditor        SmsEditor      = new SmsEditor();
    UrlEditor        UrlEditor      = new UrlEditor();
    WifiEditor       WifiEditor     = new WifiEditor();
    /// <summary>
    /// Hold the barcodes the Encoder and the QR tab encoded last. SaveImage uses the saving tab's
    /// one for the default file name and for SVG output. If Barcode.Create throws, the previous
    /// value stays.
    /// </summary>
    Barcode          Barcode;
    Barcode          QRBarcode;

    public MainForm()
    {
      InitializeComponent();
    }

    protected override void Dispose( bool disposing )
    {
      // components stays null unless something assigns it, hence the null check before disposing
      // it.
      if( disposing && components != null ) components.Dispose();
      base.Dispose( disposing );
    }

    private void MainForm_Load( object sender, EventArgs e )
    {
      // LoadPayloadCombo sets SelectedIndex, which raises PayloadCombo_SelectedIndexChanged, so
      // SetContentText (and, for any type but Text, an editor dialog) runs here, before the option
      // objects below are assigned.
      LoadTypeCombo();
      LoadPayloadCombo();

      // The property setters store these objects in the grids; until these lines run, the matching
      // getters return null.
      DecoderProperties = new DecoderProperties();
      EncoderProperties = new EncoderProperties();
      QRCoderProperties = BarcoderClient.QRCoderProperties.Load();

      // Each grid gets its own Font built from the status font family at 9.5 points.
      EncoderOptionsGrid.Font = new Font( SystemFonts.StatusFont.FontFamily, 9.5F );
      DecoderOptionsGrid.Font = new Font( SystemFonts.StatusFont.FontFamily, 9.5F );
      QROptionsGrid.Font      = new Font(SystemFonts.StatusFont.FontFamily, 9.5F);
    }

    private void MainForm_FormClosing( object sender, FormClosingEventArgs e )
    {
      QRCoderProperties.Save();
    }

    private void CloseButton_Click( object sender, EventArgs e )
    {
      Close();
    }

    private void AboutButton_Click( object sender, EventArgs e )
    {
      ClientApp.AboutDialog();
    }

    private void LicenseButton_Click(object sender, EventArgs e)
    {
      ClientApp.ManageLicenseDialog();
    }

    private void MainForm_Shown( object sender, EventArgs e )
    {
      // Update paints the form before CheckForUpdates runs.
      Update();
      ClientApp.CheckForUpdates();
    }

    #region Decoder

    private DecoderProperties DecoderProperties
    {
      // Casts whatever the grid holds; it is the DecoderProperties assigned in Load.
      get { return (DecoderProperties)DecoderOptionsGrid.SelectedObject; }
      set { DecoderOptionsGrid.SelectedObject = value; }
    }

    private void ImageButton_Click( object sender, EventArgs e )
    {
      using( var dialog = new OpenFileDialog() )
      {
        // The dialog opens on the path already typed, so browsing starts from the current file.
        dialog.FileName      = DecoderImageTextBox.Text;
        dialog.Multiselect   = false;
        dialog.Filter        = "PNG Files (*.png)|*.png|BMP Files (*.bmp)|*.bmp|TIFF Files (*.tif)|*.tif|JPG Files (*.jpg)|*.jpg|All Files (*.*)|*.*";

        if( dialog.ShowDialog( this ) == DialogResult.OK )
        {
          DecoderImageTextBox.Text = dialog.FileName;
        }
      }
    }

    private void ImageTextBox_TextChanged( object sender, EventArgs e )
    {
      string fileName = DecoderImageTextBox.Text;

      if( File.Exists( fileName ) )
      {
        // The old preview is disposed before loading the new file. A file that is no image shows
        // its error and leaves no preview. When the path does not exist, the previous image stays
        // and the Decode button keeps its state.
        DecoderPicBox.Image?.Dispose();
        DecoderPicBox.Image = null;

        try
        {
          // Loading a file that is no image throws; the catch shows the message and the preview
          // stays empty.
          DecoderPicBox.Load( fileName );
        }
        catch( Exception ex )
        {
          MessageBox.Show( ex.Message );
        }

        // Decode becomes usable only once a preview image exists, which DecodeButton_Click relies
        // on.
        DecoderDecodeButton.Enabled = DecoderPicBox.Image != null;
      }
    }

    private void DecodeButton_Click( object sender, EventArgs e )
    {
      var properties = DecoderProperties;
      // Options are copied from the grid on every click, so a grid change takes effect on the next
      // Decode.
      var decoder    = new BarcodeDecoder( new DecoderOptions() { TryHarder  = properties.TryHarder
                                                                , TryInverted= properties.TryInverted
                                                                , AutoRotate = properties.AutoRotate
                                                                } );
      BarcodeResult[] results = null;

      // results stays null when nothing is found; a single hit is wrapped in a one-element array
      // so both paths hand the formatter the same shape.
      if( properties.DetectMultiple )
      {
        // The "as Bitmap" cast yields null if the preview is not a Bitmap.
        results = decoder.DecodeMultiple( DecoderPicBox.Image as Bitmap );
      }
      else
      {
        var result = decoder.Decode( DecoderPicBox.Image as Bitmap );

        if( result != null ) results = new [] { result };
      }

      // The formatter writes into the rich text box and is disposed right after.
      using (var fmt = new ResultsFormatter(DecoderContentTextBox))
        fmt.FormatResults(results);
    }

    private void ResultsTextBox_LinkClicked( object sender, LinkClickedEventArgs e )
    {
      Uri uri;

      if( !Uri.TryCreate( e.LinkText, UriKind.Absolute, out uri ) || !IsBrowsableScheme( uri ) )
      {
        return;
      }

      // AbsoluteUri passes the parsed, normalised form rather than the raw link text.
      Process.Start( uri.AbsoluteUri );
    }

    private static bool IsBrowsableScheme( Uri uri )
    {
      return uri.Scheme == Uri.UriSchemeHttp
          || uri.Scheme == Uri.UriSchemeHttps
          || uri.Scheme == Uri.UriSchemeFtp
          || uri.Scheme == Uri.UriSchemeMailto;
    }

    #endregion

    #region Encoder

    private EncoderProperties EncoderProperties
    {
      get { return (EncoderProperties)EncoderOptionsGrid.SelectedObject; }
      set { EncoderOptionsGrid.SelectedObject = value; }
    }

    private void LoadTypeCombo()
    {
      // Every BarcodeType value becomes a combo item; with no ValueMember set, SelectedValue
      // returns the enum value itself, which is why the cast in EncodeButton_Click works.
      var values = Enum.GetValues( typeof( BarcodeType ) );
      var items  = values.Cast<BarcodeType>().ToList();

      EncoderTypeCombo.DataSource = items;
    }

    private void EncodeButton_Click( object sender, EventArgs e )
    {
      // Trimmed like the enabling check in ContentTextBox_TextChanged, so whitespace-only input
      // never reaches here.
      string contents = EncoderContentTextBox.Text.Trim();
      var    properties = EncoderProperties;
      var    options    = new EncoderOptions() { ShowText  = properties.IncludeLabel
                                               , BackColor = properties.BackColor
                                               , BarColor  = properties.ForeColor
                                               };
      var type       = (BarcodeType)EncoderTypeCombo.SelectedValue;

      try
      {
        // If Create throws, both Barcode and the old preview stay as they were and the buttons
        // keep their state.
        Barcode = Barcode.Create( type, contents );

        var renderer = new BarcodeBitmapRenderer( options );

        // The old bitmap is disposed before replacement; if RenderBarcode then throws, the preview
        // is left empty and the buttons below become disabled.
        if( EncoderPicBox.Image != null )
        {
          EncoderPicBox.Image.Dispose();
          EncoderPicBox.Image = null;
        }

        EncoderPicBox.Image = renderer.RenderBarcode( Barcode, properties.Width, properties.Height );
      }
      catch( Exception ex )
      {
        MessageBox.Show( ex.Message );
      }

      // Save and Test are enabled only while a rendered preview exists.
      EncoderSaveButton.Enabled = EncoderTestButton.Enabled = EncoderPicBox.Image != null;
    }

    private void SaveButton_Click( object sender, EventArgs e )
    {
      SaveImage( EncoderPicBox.Image, Barcode, GetSvgImage );
    }

    private void TestButton_Click( object sender, EventArgs e )
    {
      // Decodes with default options; a null result reaches ResultsForm as null rather than an
      // empty array.
      var result = new BarcodeDecoder().Decode( EncoderPicBox.Image as Bitmap );

      using( var form = new ResultsForm( result != null ? new BarcodeResult[] { result } : null ) )
      {
        form.ShowDialog( this );
      }
    }

    private void ContentTextBox_TextChanged( object sender, EventArgs e )
    {
      EncoderEncodeButton.Enabled = EncoderContentTextBox.Text.Trim().Length > 0;
    }

    /// <summary>
    /// Renders the Encoder tab's barcode with its width, height, colours and label.
    /// </summary>
    private string GetSvgImage()
    {
      var properties = EncoderProperties;
      var renderer   = new BarcodeSvgRenderer( new EncoderOptions() { ShowText  = properties.IncludeLabel
                                                                    , BackColor = properties.BackColor
                                                                    , BarColor  = properties.ForeColor
                                                                    } );

      // Uses the same options as the bitmap path so the SVG matches the preview.
      return renderer.RenderBarcode( Barcode, properties.Width, properties.Height, useSvgFonts: true );
    }

    /// <summary>
    /// Renders the QR tab's barcode square, Size by Size, in its colours.
    /// </summary>
    private string GetQRSvgImage()
    {
      var properties = QRCoderProperties;
      var renderer   = new BarcodeSvgRenderer( new EncoderOptions() { BackColor = properties.BackColor
                                                                    , BarColor  = properties.ForeColor
                                                                    } );

      // Size is passed for both width and height, giving a square image; no label option is set
      // here.
      return renderer.RenderBarcode( QRBarcode, properties.Size, properties.Size, useSvgFonts: true );
    }

    /// <summary>
    /// The output format follows the chosen file's extension, not the filter index: "code.JPEG"
    /// lowers to ".jpeg" and saves as JPEG, while "code.gif" falls to the default and is written as
    /// PNG data.
    /// </summary>
    private void SaveImage( Image image, Barcode barcode, Func<string> getSvgImage )
    {
      string fileName = null;

      using( var dlg = new SaveFileDialog() )
      {
        dlg.DefaultExt = "png";
        // The default file name is the barcode type's name, so barcode must be non-null; the save
        // buttons are enabled only after a successful encode.
        dlg.FileName   = barcode.BarcodeType.ToString();
        dlg.Filter     = "PNG Files (*.png)|*.png|SVG Files|*.svg|BMP Files (*.bmp)|*.bmp|TIFF Files (*.tif)|*.tif|JPG Files (*.jpg)|*.jpg|All Files (*.*)|*.*";

        if( dlg.ShowDialog( this ) != DialogResult.OK )
        {
          return;
        }

        fileName = dlg.FileName;
      }
      // Lower-casing makes the extension match case-insensitive.
      string extension = Path.GetExtension( fileName ).ToLower();

      try
      {
        switch( extension )
        {
          case ".svg":
          {
            // getSvgImage runs only here, so SVG text is produced only when SVG is chosen.
            File.WriteAllText( fileName, getSvgImage() );
            break;
          }
          case ".bmp":
          {
            image.Save( fileName, ImageFormat.Bmp );
            break;
          }
          case ".jpg":
          case ".jpeg":
          {
            image.Save( fileName, ImageFormat.Jpeg );
            break;
          }
          case ".tif":
          case ".tiff":
          {
            image.Save( fileName, ImageFormat.Tiff );
            break;
          }
          default:
          {
            image.Save( fileName, ImageFormat.Png );
            break;
          }
        }
      }
      catch( Exception ex )
      {
        // Write failures such as a locked file or missing folder end here instead of escaping the
        // click handler.
        MessageBox.Show( ex.Message );
      }
    }

    #endregion

    #region QR Coder

    private QRCoderProperties QRCoderProperties
    {
      get { return (QRCoderProperties)QROptionsGrid.SelectedObject; }
      set { QROptionsGrid.SelectedObject = value; }
    }

    private void QRCoderContent_TextChanged(object sender, EventArgs e)
    {
      // Same rule as the Encoder tab: Encode is enabled only for text that is not blank after
      // trimming.
      QREncodeButton.Enabled = QRContentTextBox.Text.Trim().Length > 0;
    }

    private void QREncodeButton_Click( object sender, EventArgs e )
    {
      // The untrimmed text is encoded.
      EncodeQRBarcode( QRContentTextBox.Text );
    }

    private void QRCopyButton_Click( object sender, EventArgs e )
    {
      // The bitmap is always offered; when the background is transparent a PNG stream is added as
      // well, because the Bitmap format does not carry transparency.
      Clipboard.Clear();

      var obj = new DataObject();

      obj.SetData( DataFormats.Bitmap, QRPicBox.Image );

      using (var stream = new MemoryStream())
      {
        var properties = QRCoderProperties;
        if(properties.BackColor == Color.Transparent)
        {
          QRPicBox.Image.Save(stream, ImageFormat.Png);
          obj.SetData("PNG", stream);
        }
        // The true argument keeps the data on the clipboard after the application exits; the data
        // is copied here, so disposing the stream afterwards is fine.
        Clipboard.SetDataObject(obj, true);
      }
    }

    private void QRSaveButton_Click( object sender, EventArgs e )
    {
      SaveImage( QRPicBox.Image, QRBarcode, GetQRSvgImage );
    }

    private void PayloadCombo_SelectedIndexChanged(object sender, EventArgs e)
    {
      SetContentText();
    }

    private void PayloadEdit_Click(object sender, EventArgs e)
    {
      EditContent();
    }

    private void OpaitLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      Process.Start("https://www.fabrikam.example");
    }

    private void LoadPayloadCombo()
    {
      // Each PayloadType value gets a caption from its DescriptionAttribute, or its name when it
      // has none; items are then sorted by name, not by caption.
      var values = Enum.GetValues( typeof( Opait.Barcode.QRCode.PayloadType ) );
      var items  = values.Cast<Opait.Barcode.QRCode.PayloadType>().Select( value =>
                   {
                     string caption = value.GetType().GetField( value.ToString() )
                                           .GetCustomAttribute<System.ComponentModel.DescriptionAttribute>()
                                           ?.Description ?? value.ToString();
                     return new { Description = caption
                                , Value       = value
                                };
                   } )
                   .OrderBy( item => item.Value.ToString() )
                   .ToList();

      // DataSource is bound before ValueMember is set, so during binding SelectedValue can be the
      // anonymous item instead of a PayloadType; SetContentText and EditContent both guard against
      // that.
      PayloadCombo.DataSource    = items;
      PayloadCombo.DisplayMember = "Description";
      PayloadCombo.ValueMember   = "Value";
      // Index 7 is a position in the name-sorted list, so adding or renaming enum members changes
      // which payload type starts selected.
      PayloadCombo.SelectedIndex = 7;
    }

    private void SetContentText()
    {
      // Stays true when SelectedValue is not yet a PayloadType; EditContent then returns at its
      // own type check.
      bool enabled   = true;
      var  payload   = PayloadCombo.SelectedValue;

      if( payload is Opait.Barcode.QRCode.PayloadType )
      {
        switch( (Opait.Barcode.QRCode.PayloadType)payload )
        {
          case Opait.Barcode.QRCode.PayloadType.Bookmark:
          {
            QRContentTextBox.Text = BookmarkEditor.Content;
            break;
          }
          case Opait.Barcode.QRCode.PayloadType.Calendar:
          {
            QRContentTextBox.Text = CalendarEditor.Content;
            break;
          }
          case Opait.Barcode.QRCode.PayloadType.Contact:
          {
            QRContentTextBox.Text = ContactEditor.Content;
            break;
          }
          case Opait.Barcode.QRCode.PayloadType.Email:
          {
            QRContentTextBox.Text = EmailEditor.Content;
            break;
          }
          case Opait.Barcode.QRCode.PayloadType.GeoLocation:
          {
            QRContentTextBox.Text = GeoEditor.Content;
            break;
          }
          case Opait.Barcode.QRCode.PayloadType.Phone:
          {
            QRContentTextBox.Text = PhoneEditor.Content;
            break;
          }
          case Opait.Barcode.QRCode.PayloadType.Sms:
          {
            QRContentTextBox.Text = SmsEditor.Content;
            break;
          }
          case Opait.Barcode.QRCode.PayloadType.Text:
          {
            // Text has no editor: Edit is disabled and the box cleared for free typing.
            enabled               = false;
            QRContentTextBox.Text = string.Empty;
            break;
          }
          case Opait.Barcode.QRCode.PayloadType.Url:
          {
            QRContentTextBox.Text = UrlEditor.Content;
            break;
          }
          case Opait.Barcode.QRCode.PayloadType.WiFi:
          {
            QRContentTextBox.Text = WifiEditor.Content;
            break;
          }
        }
      }

      PayloadEditButton.Enabled = enabled;

      // Selecting any editor-backed type opens its editor straight away.
      if( enabled )
      {
        EditContent();
      }
    }

    private void EditContent()
    {
      var payload = PayloadCombo.SelectedValue;

      if( !( payload is Opait.Barcode.QRCode.PayloadType ) )
      {
        return;
      }

      // Only an OK result encodes; on Cancel the box keeps the Content SetContentText just copied
      // in, and no new QR code is made.
      switch( (Opait.Barcode.QRCode.PayloadType)payload )
      {
        case Opait.Barcode.QRCode.PayloadType.Bookmark:
        {
          if( BookmarkEditor.ShowDialog( this ) == DialogResult.OK )
          {
            EncodeQRBarcode( BookmarkEditor.Content );
          }
          break;
        }
        case Opait.Barcode.QRCode.PayloadType.Calendar:
        {
          if( CalendarEditor.ShowDialog( this ) == DialogResult.OK )
          {
            EncodeQRBarcode( CalendarEditor.Content );
          }
          break;
        }
        case Opait.Barcode.QRCode.PayloadType.Contact:
        {
          if( ContactEditor.ShowDialog( this ) == DialogResult.OK )
          {
            EncodeQRBarcode( ContactEditor.Content );
          }
          break;
        }
        case Opait.Barcode.QRCode.PayloadType.Email:
        {
          if( EmailEditor.ShowDialog( this ) == DialogResult.OK )
          {
            EncodeQRBarcode( EmailEditor.Content );
          }
          break;
        }
        case Opait.Barcode.QRCode.PayloadType.GeoLocation:
        {
          if( GeoEditor.ShowDialog( this ) == DialogResult.OK )
          {
            EncodeQRBarcode( GeoEditor.Content );
          }
          break;
        }
        case Opait.Barcode.QRCode.PayloadType.Phone:
        {
          if( PhoneEditor.ShowDialog( this ) == DialogResult.OK )
          {
            EncodeQRBarcode( PhoneEditor.Content );
          }
          break;
        }
        case Opait.Barcode.QRCode.PayloadType.Sms:
        {
          if( SmsEditor.ShowDialog( this ) == DialogResult.OK )
          {
            EncodeQRBarcode( SmsEditor.Content );
          }
          break;
        }
        case Opait.Barcode.QRCode.PayloadType.Text:
        {
          break;
        }
        case Opait.Barcode.QRCode.PayloadType.Url:
        {
          if( UrlEditor.ShowDialog( this ) == DialogResult.OK )
          {
            EncodeQRBarcode( UrlEditor.Content );
          }
          break;
        }
        case Opait.Barcode.QRCode.PayloadType.WiFi:
        {
          if( WifiEditor.ShowDialog( this ) == DialogResult.OK )
          {
            EncodeQRBarcode( WifiEditor.Content );
          }
          break;
        }
      }
    }

    private void EncodeQRBarcode( string text )
    {
      // Setting the text raises QRCoderContent_TextChanged, which updates the Encode button.
      QRContentTextBox.Text = text;

      var properties = QRCoderProperties;

      try
      {
        // The error-correction level comes from the QR options grid; if Create throws, QRBarcode
        // and the old preview stay.
        QRBarcode = Barcode.Create( BarcodeType.QRCode, text, false, false, properties.ErrorCorrection );

        var renderer = new BarcodeBitmapRenderer(new EncoderOptions()
        {
            BarColor  = properties.ForeColor,
            BackColor = properties.BackColor
        });

        // The previous bitmap is disposed before the new one is assigned; if rendering then
        // throws, the preview stays empty.
        if( QRPicBox.Image != null )
        {
          QRPicBox.Image.Dispose();
          QRPicBox.Image = null;
        }

        QRPicBox.Image = renderer.RenderBarcode( QRBarcode, properties.Size, properties.Size );
      }
      catch( Exception ex )
      {
        MessageBox.Show( ex.Message );
      }

      // Copy and Save are enabled only while a preview exists, which QRCopyButton_Click and
      // QRSaveButton_Click rely on.
      QRSaveButton.Enabled = QRCopyButton.Enabled = QRPicBox.Image != null;
    }

    #endregion
  }
}
