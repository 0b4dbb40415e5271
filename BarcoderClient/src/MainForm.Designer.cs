namespace BarcoderClient
{
  partial class MainForm
  {
    private System.ComponentModel.IContainer components = null;

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
      this.OpaitLinkLabel = new System.Windows.Forms.LinkLabel();
      this.AboutButton = new System.Windows.Forms.Button();
      this.CloseButton = new System.Windows.Forms.Button();
      this.tabQRCoder = new System.Windows.Forms.TabPage();
      this.QRContentTextBox = new System.Windows.Forms.TextBox();
      this.PayloadEditButton = new System.Windows.Forms.Button();
      this.label9 = new System.Windows.Forms.Label();
      this.QRPicBox = new System.Windows.Forms.PictureBox();
      this.QRCopyButton = new System.Windows.Forms.Button();
      this.QROptionsGrid = new System.Windows.Forms.PropertyGrid();
      this.label10 = new System.Windows.Forms.Label();
      this.label11 = new System.Windows.Forms.Label();
      this.PayloadCombo = new System.Windows.Forms.ComboBox();
      this.QRSaveButton = new System.Windows.Forms.Button();
      this.label12 = new System.Windows.Forms.Label();
      this.QREncodeButton = new System.Windows.Forms.Button();
      this.DecoderTab = new System.Windows.Forms.TabPage();
      this.label8 = new System.Windows.Forms.Label();
      this.DecoderContentTextBox = new System.Windows.Forms.RichTextBox();
      this.DecoderImageTextBox = new System.Windows.Forms.TextBox();
      this.DecoderPicBox = new System.Windows.Forms.PictureBox();
      this.DecoderImageButton = new System.Windows.Forms.Button();
      this.label6 = new System.Windows.Forms.Label();
      this.DecoderOptionsGrid = new System.Windows.Forms.PropertyGrid();
      this.label4 = new System.Windows.Forms.Label();
      this.label5 = new System.Windows.Forms.Label();
      this.DecoderDecodeButton = new System.Windows.Forms.Button();
      this.EncoderTab = new System.Windows.Forms.TabPage();
      this.label7 = new System.Windows.Forms.Label();
      this.EncoderContentTextBox = new System.Windows.Forms.RichTextBox();
      this.EncoderPicBox = new System.Windows.Forms.PictureBox();
      this.EncoderTestButton = new System.Windows.Forms.Button();
      this.EncoderOptionsGrid = new System.Windows.Forms.PropertyGrid();
      this.label1 = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      this.EncoderTypeCombo = new System.Windows.Forms.ComboBox();
      this.EncoderSaveButton = new System.Windows.Forms.Button();
      this.label2 = new System.Windows.Forms.Label();
      this.EncoderEncodeButton = new System.Windows.Forms.Button();
      this.tabControl = new System.Windows.Forms.TabControl();
      this.LicenseButton = new System.Windows.Forms.Button();
      this.tabQRCoder.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.QRPicBox)).BeginInit();
      this.DecoderTab.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.DecoderPicBox)).BeginInit();
      this.EncoderTab.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.EncoderPicBox)).BeginInit();
      this.tabControl.SuspendLayout();
      this.SuspendLayout();

      this.OpaitLinkLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.OpaitLinkLabel.AutoSize = true;
      this.OpaitLinkLabel.Location = new System.Drawing.Point(752, 525);
      this.OpaitLinkLabel.Name = "OpaitLinkLabel";
      this.OpaitLinkLabel.Size = new System.Drawing.Size(116, 13);
      this.OpaitLinkLabel.TabIndex = 12;
      this.OpaitLinkLabel.TabStop = true;
      this.OpaitLinkLabel.Text = "https://www.fabrikam.example";
      this.OpaitLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OpaitLinkLabel_LinkClicked);

      this.AboutButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.AboutButton.Location = new System.Drawing.Point(16, 520);
      this.AboutButton.Name = "AboutButton";
      this.AboutButton.Size = new System.Drawing.Size(75, 23);
      this.AboutButton.TabIndex = 1;
      this.AboutButton.Text = "About";
      this.AboutButton.UseVisualStyleBackColor = true;
      this.AboutButton.Click += new System.EventHandler(this.AboutButton_Click);

      this.CloseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.CloseButton.Location = new System.Drawing.Point(178, 520);
      this.CloseButton.Name = "CloseButton";
      this.CloseButton.Size = new System.Drawing.Size(75, 23);
      this.CloseButton.TabIndex = 2;
      this.CloseButton.Text = "Close";
      this.CloseButton.UseVisualStyleBackColor = true;
      this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);

      this.tabQRCoder.BackColor = System.Drawing.Color.White;
      this.tabQRCoder.Controls.Add(this.QRContentTextBox);
      this.tabQRCoder.Controls.Add(this.PayloadEditButton);
      this.tabQRCoder.Controls.Add(this.label9);
      this.tabQRCoder.Controls.Add(this.QRPicBox);
      this.tabQRCoder.Controls.Add(this.QRCopyButton);
      this.tabQRCoder.Controls.Add(this.QROptionsGrid);
      this.tabQRCoder.Controls.Add(this.label10);
      this.tabQRCoder.Controls.Add(this.label11);
      this.tabQRCoder.Controls.Add(this.PayloadCombo);
      this.tabQRCoder.Controls.Add(this.QRSaveButton);
      this.tabQRCoder.Controls.Add(this.label12);
      this.tabQRCoder.Controls.Add(this.QREncodeButton);
      this.tabQRCoder.Location = new System.Drawing.Point(4, 22);
      this.tabQRCoder.Name = "tabQRCoder";
      this.tabQRCoder.Padding = new System.Windows.Forms.Padding(3);
      this.tabQRCoder.Size = new System.Drawing.Size(852, 475);
      this.tabQRCoder.TabIndex = 2;
      this.tabQRCoder.Text = "QR-Coder";

      this.QRContentTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
      this.QRContentTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.QRContentTextBox.Location = new System.Drawing.Point(26, 95);
      this.QRContentTextBox.Multiline = true;
      this.QRContentTextBox.Name = "QRContentTextBox";
      this.QRContentTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
      this.QRContentTextBox.Size = new System.Drawing.Size(360, 132);
      this.QRContentTextBox.TabIndex = 4;
      this.QRContentTextBox.TextChanged += new System.EventHandler(this.QRCoderContent_TextChanged);

      this.PayloadEditButton.Location = new System.Drawing.Point(311, 35);
      this.PayloadEditButton.Name = "PayloadEditButton";
      this.PayloadEditButton.Size = new System.Drawing.Size(75, 23);
      this.PayloadEditButton.TabIndex = 2;
      this.PayloadEditButton.Text = "Edit";
      this.PayloadEditButton.UseVisualStyleBackColor = true;
      this.PayloadEditButton.Click += new System.EventHandler(this.PayloadEdit_Click);

      this.label9.AutoSize = true;
      this.label9.Location = new System.Drawing.Point(404, 20);
      this.label9.Name = "label9";
      this.label9.Size = new System.Drawing.Size(94, 13);
      this.label9.TabIndex = 7;
      this.label9.Text = "QR-Code preview:";

      this.QRPicBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.QRPicBox.BackColor = System.Drawing.Color.Transparent;
      this.QRPicBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.QRPicBox.Location = new System.Drawing.Point(407, 36);
      this.QRPicBox.Margin = new System.Windows.Forms.Padding(0);
      this.QRPicBox.Name = "QRPicBox";
      this.QRPicBox.Size = new System.Drawing.Size(425, 416);
      this.QRPicBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
      this.QRPicBox.TabIndex = 35;
      this.QRPicBox.TabStop = false;

      this.QRCopyButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.QRCopyButton.Enabled = false;
      this.QRCopyButton.Location = new System.Drawing.Point(162, 411);
      this.QRCopyButton.Name = "QRCopyButton";
      this.QRCopyButton.Size = new System.Drawing.Size(75, 23);
      this.QRCopyButton.TabIndex = 9;
      this.QRCopyButton.Text = "Copy";
      this.QRCopyButton.UseVisualStyleBackColor = true;
      this.QRCopyButton.Click += new System.EventHandler(this.QRCopyButton_Click);

      this.QROptionsGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.QROptionsGrid.HelpVisible = false;
      this.QROptionsGrid.Location = new System.Drawing.Point(26, 263);
      this.QROptionsGrid.Name = "QROptionsGrid";
      this.QROptionsGrid.PropertySort = System.Windows.Forms.PropertySort.NoSort;
      this.QROptionsGrid.Size = new System.Drawing.Size(360, 123);
      this.QROptionsGrid.TabIndex = 6;
      this.QROptionsGrid.ToolbarVisible = false;

      this.label10.AutoSize = true;
      this.label10.Location = new System.Drawing.Point(26, 20);
      this.label10.Name = "label10";
      this.label10.Size = new System.Drawing.Size(71, 13);
      this.label10.TabIndex = 0;
      this.label10.Text = "Payload type:";

      this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.label11.AutoSize = true;
      this.label11.Location = new System.Drawing.Point(26, 246);
      this.label11.Name = "label11";
      this.label11.Size = new System.Drawing.Size(91, 13);
      this.label11.TabIndex = 5;
      this.label11.Text = "QR-Code options:";

      this.PayloadCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.PayloadCombo.FormattingEnabled = true;
      this.PayloadCombo.Location = new System.Drawing.Point(26, 36);
      this.PayloadCombo.Name = "PayloadCombo";
      this.PayloadCombo.Size = new System.Drawing.Size(279, 21);
      this.PayloadCombo.TabIndex = 1;
      this.PayloadCombo.SelectedIndexChanged += new System.EventHandler(this.PayloadCombo_SelectedIndexChanged);

      this.QRSaveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.QRSaveButton.Enabled = false;
      this.QRSaveButton.Location = new System.Drawing.Point(243, 411);
      this.QRSaveButton.Name = "QRSaveButton";
      this.QRSaveButton.Size = new System.Drawing.Size(75, 23);
      this.QRSaveButton.TabIndex = 10;
      this.QRSaveButton.Text = "Save";
      this.QRSaveButton.UseVisualStyleBackColor = true;
      this.QRSaveButton.Click += new System.EventHandler(this.QRSaveButton_Click);

      this.label12.AutoSize = true;
      this.label12.Location = new System.Drawing.Point(26, 79);
      this.label12.Name = "label12";
      this.label12.Size = new System.Drawing.Size(93, 13);
      this.label12.TabIndex = 3;
      this.label12.Text = "QR-Code content:";

      this.QREncodeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.QREncodeButton.Enabled = false;
      this.QREncodeButton.Location = new System.Drawing.Point(81, 411);
      this.QREncodeButton.Name = "QREncodeButton";
      this.QREncodeButton.Size = new System.Drawing.Size(75, 23);
      this.QREncodeButton.TabIndex = 8;
      this.QREncodeButton.Text = "Encode";
      this.QREncodeButton.UseVisualStyleBackColor = true;
      this.QREncodeButton.Click += new System.EventHandler(this.QREncodeButton_Click);

      this.DecoderTab.BackColor = System.Drawing.Color.White;
      this.DecoderTab.Controls.Add(this.label8);
      this.DecoderTab.Controls.Add(this.DecoderContentTextBox);
      this.DecoderTab.Controls.Add(this.DecoderImageTextBox);
      this.DecoderTab.Controls.Add(this.DecoderPicBox);
      this.DecoderTab.Controls.Add(this.DecoderImageButton);
      this.DecoderTab.Controls.Add(this.label6);
      this.DecoderTab.Controls.Add(this.DecoderOptionsGrid);
      this.DecoderTab.Controls.Add(this.label4);
      this.DecoderTab.Controls.Add(this.label5);
      this.DecoderTab.Controls.Add(this.DecoderDecodeButton);
      this.DecoderTab.Location = new System.Drawing.Point(4, 22);
      this.DecoderTab.Name = "DecoderTab";
      this.DecoderTab.Padding = new System.Windows.Forms.Padding(3);
      this.DecoderTab.Size = new System.Drawing.Size(852, 475);
      this.DecoderTab.TabIndex = 0;
      this.DecoderTab.Text = "Decoder";

      this.label8.AutoSize = true;
      this.label8.Location = new System.Drawing.Point(393, 70);
      this.label8.Name = "label8";
      this.label8.Size = new System.Drawing.Size(79, 13);
      this.label8.TabIndex = 7;
      this.label8.Text = "Image preview:";

      this.DecoderContentTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
      this.DecoderContentTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.DecoderContentTextBox.Font = new System.Drawing.Font("Consolas", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.DecoderContentTextBox.Location = new System.Drawing.Point(15, 86);
      this.DecoderContentTextBox.Name = "DecoderContentTextBox";
      this.DecoderContentTextBox.Size = new System.Drawing.Size(360, 155);
      this.DecoderContentTextBox.TabIndex = 4;
      this.DecoderContentTextBox.Text = "";
      this.DecoderContentTextBox.WordWrap = false;
      this.DecoderContentTextBox.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.ResultsTextBox_LinkClicked);

      this.DecoderImageTextBox.Location = new System.Drawing.Point(15, 27);
      this.DecoderImageTextBox.Name = "DecoderImageTextBox";
      this.DecoderImageTextBox.Size = new System.Drawing.Size(360, 20);
      this.DecoderImageTextBox.TabIndex = 1;
      this.DecoderImageTextBox.TextChanged += new System.EventHandler(this.ImageTextBox_TextChanged);

      this.DecoderPicBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.DecoderPicBox.BackColor = System.Drawing.Color.Transparent;
      this.DecoderPicBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.DecoderPicBox.Location = new System.Drawing.Point(393, 86);
      this.DecoderPicBox.Margin = new System.Windows.Forms.Padding(0);
      this.DecoderPicBox.Name = "DecoderPicBox";
      this.DecoderPicBox.Size = new System.Drawing.Size(439, 365);
      this.DecoderPicBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
      this.DecoderPicBox.TabIndex = 19;
      this.DecoderPicBox.TabStop = false;

      this.DecoderImageButton.Location = new System.Drawing.Point(393, 25);
      this.DecoderImageButton.Name = "DecoderImageButton";
      this.DecoderImageButton.Size = new System.Drawing.Size(75, 23);
      this.DecoderImageButton.TabIndex = 2;
      this.DecoderImageButton.Text = "Browse...";
      this.DecoderImageButton.UseVisualStyleBackColor = true;
      this.DecoderImageButton.Click += new System.EventHandler(this.ImageButton_Click);

      this.label6.AutoSize = true;
      this.label6.Location = new System.Drawing.Point(15, 11);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(106, 13);
      this.label6.TabIndex = 0;
      this.label6.Text = "Image file to decode:";

      this.DecoderOptionsGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.DecoderOptionsGrid.HelpVisible = false;
      this.DecoderOptionsGrid.Location = new System.Drawing.Point(15, 278);
      this.DecoderOptionsGrid.Name = "DecoderOptionsGrid";
      this.DecoderOptionsGrid.PropertySort = System.Windows.Forms.PropertySort.NoSort;
      this.DecoderOptionsGrid.Size = new System.Drawing.Size(360, 123);
      this.DecoderOptionsGrid.TabIndex = 6;
      this.DecoderOptionsGrid.ToolbarVisible = false;

      this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.label4.AutoSize = true;
      this.label4.Location = new System.Drawing.Point(15, 261);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(88, 13);
      this.label4.TabIndex = 5;
      this.label4.Text = "Decoder options:";

      this.label5.AutoSize = true;
      this.label5.Location = new System.Drawing.Point(15, 70);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(93, 13);
      this.label5.TabIndex = 3;
      this.label5.Text = "Decoded content:";

      this.DecoderDecodeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.DecoderDecodeButton.Enabled = false;
      this.DecoderDecodeButton.Location = new System.Drawing.Point(157, 418);
      this.DecoderDecodeButton.Name = "DecoderDecodeButton";
      this.DecoderDecodeButton.Size = new System.Drawing.Size(75, 23);
      this.DecoderDecodeButton.TabIndex = 8;
      this.DecoderDecodeButton.Text = "Decode";
      this.DecoderDecodeButton.UseVisualStyleBackColor = true;
      this.DecoderDecodeButton.Click += new System.EventHandler(this.DecodeButton_Click);

      this.EncoderTab.BackColor = System.Drawing.Color.White;
      this.EncoderTab.Controls.Add(this.label7);
      this.EncoderTab.Controls.Add(this.EncoderContentTextBox);
      this.EncoderTab.Controls.Add(this.EncoderPicBox);
      this.EncoderTab.Controls.Add(this.EncoderTestButton);
      this.EncoderTab.Controls.Add(this.EncoderOptionsGrid);
      this.EncoderTab.Controls.Add(this.label1);
      this.EncoderTab.Controls.Add(this.label3);
      this.EncoderTab.Controls.Add(this.EncoderTypeCombo);
      this.EncoderTab.Controls.Add(this.EncoderSaveButton);
      this.EncoderTab.Controls.Add(this.label2);
      this.EncoderTab.Controls.Add(this.EncoderEncodeButton);
      this.EncoderTab.Location = new System.Drawing.Point(4, 22);
      this.EncoderTab.Name = "EncoderTab";
      this.EncoderTab.Padding = new System.Windows.Forms.Padding(3);
      this.EncoderTab.Size = new System.Drawing.Size(852, 475);
      this.EncoderTab.TabIndex = 1;
      this.EncoderTab.Text = "Encoder";

      this.label7.AutoSize = true;
      this.label7.Location = new System.Drawing.Point(393, 11);
      this.label7.Name = "label7";
      this.label7.Size = new System.Drawing.Size(90, 13);
      this.label7.TabIndex = 6;
      this.label7.Text = "Barcode preview:";

      this.EncoderContentTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
      this.EncoderContentTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.EncoderContentTextBox.Location = new System.Drawing.Point(15, 86);
      this.EncoderContentTextBox.Name = "EncoderContentTextBox";
      this.EncoderContentTextBox.Size = new System.Drawing.Size(360, 155);
      this.EncoderContentTextBox.TabIndex = 3;
      this.EncoderContentTextBox.Text = "";
      this.EncoderContentTextBox.TextChanged += new System.EventHandler(this.ContentTextBox_TextChanged);

      this.EncoderPicBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.EncoderPicBox.BackColor = System.Drawing.Color.Transparent;
      this.EncoderPicBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.EncoderPicBox.Location = new System.Drawing.Point(393, 27);
      this.EncoderPicBox.Margin = new System.Windows.Forms.Padding(0);
      this.EncoderPicBox.Name = "EncoderPicBox";
      this.EncoderPicBox.Size = new System.Drawing.Size(446, 430);
      this.EncoderPicBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
      this.EncoderPicBox.TabIndex = 9;
      this.EncoderPicBox.TabStop = false;

      this.EncoderTestButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.EncoderTestButton.Enabled = false;
      this.EncoderTestButton.Location = new System.Drawing.Point(156, 419);
      this.EncoderTestButton.Name = "EncoderTestButton";
      this.EncoderTestButton.Size = new System.Drawing.Size(75, 23);
      this.EncoderTestButton.TabIndex = 8;
      this.EncoderTestButton.Text = "Test";
      this.EncoderTestButton.UseVisualStyleBackColor = true;
      this.EncoderTestButton.Click += new System.EventHandler(this.TestButton_Click);

      this.EncoderOptionsGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.EncoderOptionsGrid.HelpVisible = false;
      this.EncoderOptionsGrid.Location = new System.Drawing.Point(15, 278);
      this.EncoderOptionsGrid.Name = "EncoderOptionsGrid";
      this.EncoderOptionsGrid.PropertySort = System.Windows.Forms.PropertySort.NoSort;
      this.EncoderOptionsGrid.Size = new System.Drawing.Size(360, 123);
      this.EncoderOptionsGrid.TabIndex = 5;
      this.EncoderOptionsGrid.ToolbarVisible = false;

      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(15, 11);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(82, 13);
      this.label1.TabIndex = 0;
      this.label1.Text = "Barcode format:";

      this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(15, 261);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(87, 13);
      this.label3.TabIndex = 4;
      this.label3.Text = "Encoder options:";

      this.EncoderTypeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.EncoderTypeCombo.FormattingEnabled = true;
      this.EncoderTypeCombo.Location = new System.Drawing.Point(15, 27);
      this.EncoderTypeCombo.Name = "EncoderTypeCombo";
      this.EncoderTypeCombo.Size = new System.Drawing.Size(360, 21);
      this.EncoderTypeCombo.TabIndex = 1;

      this.EncoderSaveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.EncoderSaveButton.Enabled = false;
      this.EncoderSaveButton.Location = new System.Drawing.Point(237, 419);
      this.EncoderSaveButton.Name = "EncoderSaveButton";
      this.EncoderSaveButton.Size = new System.Drawing.Size(75, 23);
      this.EncoderSaveButton.TabIndex = 9;
      this.EncoderSaveButton.Text = "Save";
      this.EncoderSaveButton.UseVisualStyleBackColor = true;
      this.EncoderSaveButton.Click += new System.EventHandler(this.SaveButton_Click);

      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(15, 70);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(98, 13);
      this.label2.TabIndex = 2;
      this.label2.Text = "Content to encode:";

      this.EncoderEncodeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.EncoderEncodeButton.Enabled = false;
      this.EncoderEncodeButton.Location = new System.Drawing.Point(75, 419);
      this.EncoderEncodeButton.Name = "EncoderEncodeButton";
      this.EncoderEncodeButton.Size = new System.Drawing.Size(75, 23);
      this.EncoderEncodeButton.TabIndex = 7;
      this.EncoderEncodeButton.Text = "Encode";
      this.EncoderEncodeButton.UseVisualStyleBackColor = true;
      this.EncoderEncodeButton.Click += new System.EventHandler(this.EncodeButton_Click);

      this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.tabControl.Controls.Add(this.EncoderTab);
      this.tabControl.Controls.Add(this.DecoderTab);
      this.tabControl.Controls.Add(this.tabQRCoder);
      this.tabControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.tabControl.Location = new System.Drawing.Point(12, 12);
      this.tabControl.Name = "tabControl";
      this.tabControl.SelectedIndex = 0;
      this.tabControl.Size = new System.Drawing.Size(860, 501);
      this.tabControl.TabIndex = 0;

      this.LicenseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.LicenseButton.Location = new System.Drawing.Point(97, 520);
      this.LicenseButton.Name = "LicenseButton";
      this.LicenseButton.Size = new System.Drawing.Size(75, 23);
      this.LicenseButton.TabIndex = 1;
      this.LicenseButton.Text = "License";
      this.LicenseButton.UseVisualStyleBackColor = true;
      this.LicenseButton.Click += new System.EventHandler(this.LicenseButton_Click);

      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.SystemColors.Control;
      this.ClientSize = new System.Drawing.Size(884, 552);
      this.Controls.Add(this.OpaitLinkLabel);
      this.Controls.Add(this.CloseButton);
      this.Controls.Add(this.LicenseButton);
      this.Controls.Add(this.AboutButton);
      this.Controls.Add(this.tabControl);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "MainForm";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Fabrikam Barcoder";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
      this.Load += new System.EventHandler(this.MainForm_Load);
      this.Shown += new System.EventHandler(this.MainForm_Shown);
      this.tabQRCoder.ResumeLayout(false);
      this.tabQRCoder.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.QRPicBox)).EndInit();
      this.DecoderTab.ResumeLayout(false);
      this.DecoderTab.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.DecoderPicBox)).EndInit();
      this.EncoderTab.ResumeLayout(false);
      this.EncoderTab.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.EncoderPicBox)).EndInit();
      this.tabControl.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private System.Windows.Forms.LinkLabel OpaitLinkLabel;
    private System.Windows.Forms.Button AboutButton;
    private System.Windows.Forms.Button CloseButton;
    private System.Windows.Forms.TabPage tabQRCoder;
    private System.Windows.Forms.TextBox QRContentTextBox;
    private System.Windows.Forms.Button PayloadEditButton;
    private System.Windows.Forms.Label label9;
    private System.Windows.Forms.PictureBox QRPicBox;
    private System.Windows.Forms.Button QRCopyButton;
    private System.Windows.Forms.PropertyGrid QROptionsGrid;
    private System.Windows.Forms.Label label10;
    private System.Windows.Forms.Label label11;
    private System.Windows.Forms.ComboBox PayloadCombo;
    private System.Windows.Forms.Button QRSaveButton;
    private System.Windows.Forms.Label label12;
    private System.Windows.Forms.Button QREncodeButton;
    private System.Windows.Forms.TabPage DecoderTab;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.RichTextBox DecoderContentTextBox;
    private System.Windows.Forms.TextBox DecoderImageTextBox;
    private System.Windows.Forms.PictureBox DecoderPicBox;
    private System.Windows.Forms.Button DecoderImageButton;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.PropertyGrid DecoderOptionsGrid;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Button DecoderDecodeButton;
    private System.Windows.Forms.TabPage EncoderTab;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.RichTextBox EncoderContentTextBox;
    private System.Windows.Forms.PictureBox EncoderPicBox;
    private System.Windows.Forms.Button EncoderTestButton;
    private System.Windows.Forms.PropertyGrid EncoderOptionsGrid;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.ComboBox EncoderTypeCombo;
    private System.Windows.Forms.Button EncoderSaveButton;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Button EncoderEncodeButton;
    private System.Windows.Forms.TabControl tabControl;
    private System.Windows.Forms.Button LicenseButton;
  }
}
