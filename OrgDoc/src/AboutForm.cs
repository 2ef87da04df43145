/// <summary>
/// Shows an about window that doubles as a splash screen, built on HelpableForm. The plain
/// constructor lays out the controls, hides the inherited bottom panel and toolbar, makes the
/// window translucent and sets the shared MessageHelper.AboutShown flag. It then fills one label
/// from a LocalMachine registry value. The splash overload chains to that constructor and then
/// makes the window borderless and topmost, with a stretched background. Link clicks go to
/// MessageHelper.OpenLink, and every close path clears the flag in FormClosing.
/// </summary>
sealed public class AboutForm : HelpableForm
	{
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.PictureBox logoPictureBox;

		private FlatButton closeButton;

		private BorderedPanel infoPanel;

		private System.Windows.Forms.LinkLabel websiteLinkLabel;

		private System.Windows.Forms.Label titleLabel;

		private System.Windows.Forms.Label descriptionLabel;

		private System.Windows.Forms.LinkLabel emailLinkLabel;

		private System.Windows.Forms.ToolTip toolTip;

		private System.Windows.Forms.Label markLabel;

		private System.Windows.Forms.Label copyrightLabel;

		private BorderedPanel detailsPanel;

		private System.Windows.Forms.Label websiteCaptionLabel;

		private System.Windows.Forms.Label logoCaptionLabel;

		private System.Windows.Forms.Label subtitleLabel;

		private System.Windows.Forms.Label noticeLabel;

		private System.Windows.Forms.Label registryInfoLabel;

		private System.Windows.Forms.Label editionLabel;

		public AboutForm()
		{
			InitializeComponent();
			// InitializeComponent sizes and places BottomPanel, but it is hidden here along with
			// Toolbar, so the base form's chrome never shows.
			BottomPanel.Visible = false;
			Toolbar.Visible = false;
			Opacity = 0.8;
			// Stays true only while this form is open; AboutForm_FormClosing clears it, so the two
			// must stay paired.
			MessageHelper.AboutShown = true;
			websiteLinkLabel.Text = ResourceStrings.aix(152856952);
			Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(ResourceStrings.aix(152856941));
			// A missing key or value leaves the label showing only its prefix.
			object value = key != null ? key.GetValue(ResourceStrings.aix(152856767)) : null;
			registryInfoLabel.Text = ResourceStrings.aix(152856714) + (value != null ? value.ToString() : string.Empty);
			// InitializeComponent creates this label hidden, so it becomes visible only once its
			// text has been built.
			registryInfoLabel.Visible = true;
			editionLabel.Text = ResourceStrings.aix(152856746);
		}

		/// <summary>
		/// this() runs first, so these settings override the plain constructor's window style.
		/// </summary>
		public AboutForm(bool splash) : this()
		{
			// With the close button hidden, a click on the form's own surface is the only way
			// shown here to close the splash.
			TopMost = true;
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			closeButton.Visible = false;
			this.BackgroundImage = ImageResources.AboutImage();
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
		}

		private void emailLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// The helper receives the clicked LinkLabel itself, not a URL.
			MessageHelper.OpenLink(sender);
		}

		private void websiteLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			MessageHelper.OpenLink(sender);
		}

		private void closeButton_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void AboutForm_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void AboutForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Runs on every close path, splash included, so the flag never stays set.
			MessageHelper.AboutShown = false;
		}

		protected override void Dispose(bool disposing)
		{
			// components owns the ToolTip created in InitializeComponent, so disposing it also
			// releases the tooltip.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Each SetChildIndex(…, 0) call moves its control to the front in turn, so detailsPanel,
		/// added last, ends up on top. Errors, inherited from the base form, is bracketed by
		/// BeginInit and EndInit.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutForm));
			closeButton = new FlatButton();
			toolTip = new System.Windows.Forms.ToolTip(components);
			emailLinkLabel = new System.Windows.Forms.LinkLabel();
			copyrightLabel = new System.Windows.Forms.Label();
			detailsPanel = new BorderedPanel();
			registryInfoLabel = new System.Windows.Forms.Label();
			websiteLinkLabel = new System.Windows.Forms.LinkLabel();
			noticeLabel = new System.Windows.Forms.Label();
			websiteCaptionLabel = new System.Windows.Forms.Label();
			infoPanel = new BorderedPanel();
			subtitleLabel = new System.Windows.Forms.Label();
			descriptionLabel = new System.Windows.Forms.Label();
			logoPictureBox = new System.Windows.Forms.PictureBox();
			markLabel = new System.Windows.Forms.Label();
			titleLabel = new System.Windows.Forms.Label();
			logoCaptionLabel = new System.Windows.Forms.Label();
			editionLabel = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)Errors).BeginInit();
			detailsPanel.SuspendLayout();
			infoPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)logoPictureBox).BeginInit();
			SuspendLayout();
			BottomPanel.Location = new System.Drawing.Point(0, 236);
			BottomPanel.Size = new System.Drawing.Size(416, 52);
			closeButton.BackgroundImage = ImageResources.AboutPanelImage();
			closeButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			closeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			closeButton.Location = new System.Drawing.Point(332, 131);
			closeButton.Name = ResourceStrings.aix(152856775);
			closeButton.Size = new System.Drawing.Size(45, 38);
			closeButton.TabIndex = 0;
			closeButton.Text = ResourceStrings.aix(152856819);
			closeButton.UseVisualStyleBackColor = true;
			closeButton.Click += new System.EventHandler(closeButton_Click);
			emailLinkLabel.AutoSize = true;
			emailLinkLabel.Font = new System.Drawing.Font(ResourceStrings.aix(152893821), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			emailLinkLabel.Location = new System.Drawing.Point(129, 95);
			emailLinkLabel.Name = ResourceStrings.aix(152856826);
			emailLinkLabel.Size = new System.Drawing.Size(108, 14);
			emailLinkLabel.TabIndex = 0;
			emailLinkLabel.TabStop = true;
			emailLinkLabel.Tag = ResourceStrings.aix(152856813);
			emailLinkLabel.Text = ResourceStrings.aix(152862511);
			toolTip.SetToolTip(emailLinkLabel, ResourceStrings.aix(152856813));
			emailLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(emailLinkLabel_LinkClicked);
			copyrightLabel.AutoSize = true;
			copyrightLabel.BackColor = System.Drawing.Color.Transparent;
			copyrightLabel.Font = new System.Drawing.Font(ResourceStrings.aix(152893821), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			copyrightLabel.ForeColor = System.Drawing.Color.White;
			copyrightLabel.Location = new System.Drawing.Point(35, 143);
			copyrightLabel.Name = ResourceStrings.aix(152873502);
			copyrightLabel.Size = new System.Drawing.Size(246, 14);
			copyrightLabel.TabIndex = 11;
			copyrightLabel.Text = ResourceStrings.aix(152856582);
			detailsPanel.SetGradientStartColor(System.Drawing.Color.Empty);
			detailsPanel.SetGradientEndColor(System.Drawing.Color.Empty);
			detailsPanel.SetBorderStyle(BorderedPanel.PanelBorderStyle.bn1);
			detailsPanel.BackgroundImage = ImageResources.AboutPanelImage();
			detailsPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			detailsPanel.SetBorderColor(System.Drawing.Color.Transparent);
			detailsPanel.SetBorderWidth(1f);
			detailsPanel.Controls.Add(registryInfoLabel);
			detailsPanel.Controls.Add(websiteLinkLabel);
			detailsPanel.Controls.Add(noticeLabel);
			detailsPanel.Controls.Add(websiteCaptionLabel);
			detailsPanel.SetCaptionColor(System.Drawing.Color.White);
			detailsPanel.Font = new System.Drawing.Font(ResourceStrings.aix(152893821), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			detailsPanel.SetCaptionImage((System.Drawing.Image)null);
			detailsPanel.SetCaption(string.Empty);
			detailsPanel.Location = new System.Drawing.Point(38, 172);
			detailsPanel.Margin = new System.Windows.Forms.Padding(0);
			detailsPanel.Name = ResourceStrings.aix(152856666);
			detailsPanel.Padding = new System.Windows.Forms.Padding(20);
			detailsPanel.SetRoundCorners(false);
			detailsPanel.SetShadowOffset(1);
			detailsPanel.SetShadowColor(System.Drawing.Color.DarkGray);
			detailsPanel.SetShowShadow(false);
			detailsPanel.SetCornerRadius(1);
			detailsPanel.Size = new System.Drawing.Size(339, 107);
			detailsPanel.TabIndex = 12;
			registryInfoLabel.Font = new System.Drawing.Font(ResourceStrings.aix(152893821), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			registryInfoLabel.Location = new System.Drawing.Point(129, 91);
			registryInfoLabel.Name = ResourceStrings.aix(152856689);
			registryInfoLabel.Size = new System.Drawing.Size(210, 15);
			registryInfoLabel.TabIndex = 14;
			registryInfoLabel.Text = ResourceStrings.aix(152856689);
			registryInfoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			registryInfoLabel.Visible = false;
			websiteLinkLabel.AutoSize = true;
			websiteLinkLabel.Enabled = false;
			websiteLinkLabel.Font = new System.Drawing.Font(ResourceStrings.aix(152893821), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			websiteLinkLabel.Location = new System.Drawing.Point(129, 13);
			websiteLinkLabel.Name = ResourceStrings.aix(152856673);
			websiteLinkLabel.Size = new System.Drawing.Size(138, 14);
			websiteLinkLabel.TabIndex = 0;
			websiteLinkLabel.TabStop = true;
			websiteLinkLabel.Tag = string.Empty;
			websiteLinkLabel.Text = ResourceStrings.aix(152857493);
			websiteLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(websiteLinkLabel_LinkClicked);
			noticeLabel.Font = new System.Drawing.Font(ResourceStrings.aix(152857523), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			noticeLabel.Location = new System.Drawing.Point(4, 32);
			noticeLabel.Name = ResourceStrings.aix(152857508);
			noticeLabel.Size = new System.Drawing.Size(332, 75);
			noticeLabel.TabIndex = 11;
			noticeLabel.Text = resources.GetString(ResourceStrings.aix(152857555));
			websiteCaptionLabel.AutoSize = true;
			websiteCaptionLabel.Font = new System.Drawing.Font(ResourceStrings.aix(152893821), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			websiteCaptionLabel.Location = new System.Drawing.Point(50, 13);
			websiteCaptionLabel.Name = ResourceStrings.aix(152876689);
			websiteCaptionLabel.Size = new System.Drawing.Size(66, 14);
			websiteCaptionLabel.TabIndex = 11;
			websiteCaptionLabel.Text = ResourceStrings.aix(152857541);
			infoPanel.SetGradientStartColor(System.Drawing.Color.Empty);
			infoPanel.SetGradientEndColor(System.Drawing.Color.Empty);
			infoPanel.SetBorderStyle(BorderedPanel.PanelBorderStyle.bn4);
			infoPanel.BackgroundImage = ImageResources.AboutPanelImage();
			infoPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			infoPanel.SetBorderColor(System.Drawing.Color.Transparent);
			infoPanel.SetBorderWidth(1f);
			infoPanel.Controls.Add(editionLabel);
			infoPanel.Controls.Add(subtitleLabel);
			infoPanel.Controls.Add(descriptionLabel);
			infoPanel.Controls.Add(logoPictureBox);
			infoPanel.Controls.Add(markLabel);
			infoPanel.Controls.Add(emailLinkLabel);
			infoPanel.Controls.Add(titleLabel);
			infoPanel.Controls.Add(logoCaptionLabel);
			infoPanel.SetCaptionColor(System.Drawing.Color.White);
			infoPanel.Font = new System.Drawing.Font(ResourceStrings.aix(152893821), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			infoPanel.SetCaptionImage((System.Drawing.Image)null);
			infoPanel.SetCaption(string.Empty);
			infoPanel.Location = new System.Drawing.Point(38, 9);
			infoPanel.Margin = new System.Windows.Forms.Padding(0);
			infoPanel.Name = ResourceStrings.aix(152857590);
			infoPanel.Padding = new System.Windows.Forms.Padding(20);
			infoPanel.SetRoundCorners(false);
			infoPanel.SetShadowOffset(10);
			infoPanel.SetShadowColor(System.Drawing.Color.DarkGray);
			infoPanel.SetShowShadow(false);
			infoPanel.SetCornerRadius(1);
			infoPanel.Size = new System.Drawing.Size(339, 120);
			infoPanel.TabIndex = 8;
			subtitleLabel.AutoSize = true;
			subtitleLabel.Font = new System.Drawing.Font(ResourceStrings.aix(152893821), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			subtitleLabel.Location = new System.Drawing.Point(128, 31);
			subtitleLabel.Name = ResourceStrings.aix(152873715);
			subtitleLabel.Size = new System.Drawing.Size(114, 14);
			subtitleLabel.TabIndex = 13;
			subtitleLabel.Text = ResourceStrings.aix(152857581);
			descriptionLabel.AutoSize = true;
			descriptionLabel.Font = new System.Drawing.Font(ResourceStrings.aix(152893821), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			descriptionLabel.Location = new System.Drawing.Point(129, 78);
			descriptionLabel.Name = ResourceStrings.aix(152873652);
			descriptionLabel.Size = new System.Drawing.Size(205, 14);
			descriptionLabel.TabIndex = 11;
			descriptionLabel.Text = ResourceStrings.aix(152857353);
			logoPictureBox.Image = ImageResources.AboutImage();
			logoPictureBox.Location = new System.Drawing.Point(53, 43);
			logoPictureBox.Name = ResourceStrings.aix(152857430);
			logoPictureBox.Size = new System.Drawing.Size(49, 48);
			logoPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			logoPictureBox.TabIndex = 2;
			logoPictureBox.TabStop = false;
			logoPictureBox.Tag = string.Empty;
			markLabel.AutoSize = true;
			markLabel.Font = new System.Drawing.Font(ResourceStrings.aix(152893821), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			markLabel.Location = new System.Drawing.Point(208, 0);
			markLabel.Name = ResourceStrings.aix(152873609);
			markLabel.Size = new System.Drawing.Size(21, 14);
			markLabel.TabIndex = 11;
			markLabel.Text = ResourceStrings.aix(152857412);
			titleLabel.AutoSize = true;
			titleLabel.Font = new System.Drawing.Font(ResourceStrings.aix(152893821), 18f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			titleLabel.Location = new System.Drawing.Point(124, 5);
			titleLabel.Name = ResourceStrings.aix(152876898);
			titleLabel.Size = new System.Drawing.Size(168, 27);
			titleLabel.TabIndex = 10;
			titleLabel.Text = ResourceStrings.aix(152857423);
			logoCaptionLabel.AutoSize = true;
			logoCaptionLabel.Font = new System.Drawing.Font(ResourceStrings.aix(152893821), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			logoCaptionLabel.Location = new System.Drawing.Point(44, 93);
			logoCaptionLabel.Name = ResourceStrings.aix(152873491);
			logoCaptionLabel.Size = new System.Drawing.Size(68, 15);
			logoCaptionLabel.TabIndex = 13;
			logoCaptionLabel.Text = ResourceStrings.aix(152857443);
			logoCaptionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			editionLabel.AutoSize = true;
			editionLabel.Font = new System.Drawing.Font(ResourceStrings.aix(152893821), 9f, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 0);
			editionLabel.Location = new System.Drawing.Point(129, 53);
			editionLabel.Name = ResourceStrings.aix(152857237);
			editionLabel.Size = new System.Drawing.Size(46, 15);
			editionLabel.TabIndex = 15;
			editionLabel.Text = ResourceStrings.aix(152857220);
			editionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			BackColor = System.Drawing.Color.FromArgb(0, 64, 64);
			ClientSize = new System.Drawing.Size(416, 288);
			Controls.Add(detailsPanel);
			Controls.Add(copyrightLabel);
			Controls.Add(closeButton);
			Controls.Add(infoPanel);
			Name = ResourceStrings.aix(152857266);
			Text = ResourceStrings.aix(152857250);
			FormClosing += new System.Windows.Forms.FormClosingEventHandler(AboutForm_FormClosing);
			Click += new System.EventHandler(AboutForm_Click);
			Controls.SetChildIndex(BottomPanel, 0);
			Controls.SetChildIndex(infoPanel, 0);
			Controls.SetChildIndex(closeButton, 0);
			Controls.SetChildIndex(copyrightLabel, 0);
			Controls.SetChildIndex(detailsPanel, 0);
			((System.ComponentModel.ISupportInitialize)Errors).EndInit();
			detailsPanel.ResumeLayout(false);
			detailsPanel.PerformLayout();
			infoPanel.ResumeLayout(false);
			infoPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)logoPictureBox).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
