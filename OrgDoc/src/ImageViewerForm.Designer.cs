using System;
using System.Windows.Forms;

/// <summary>
/// 画像設定ダイアログ
/// </summary>
public sealed partial class ImageViewerForm : HelpableForm {

	private System.ComponentModel.IContainer    components   ;
    private Panel                               panel_preview;
    private PenWidthSelector                    ucp_size     ;
    private PictureBox                          pb_chart_img ;
    private FlatButton                          btn_OK       ;
    private FlatButton                          btn_Cancel   ;
    private PenWidthSelector                    ucp_bottom   ;
    private BorderedPanel                       panel17      ;
    private BorderedPanel                       panel16      ;
    private Label                               lbl_info     ;
    private Label                               label8       ;

	/// <summary>
	/// クリーンアップのためのすべてのリソースをクリアします。
	/// </summary>
	protected override void Dispose(bool disposing) {
		if(disposing && (components != null)) {
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	#region Windows Form デザイナで生成されたコード

	private void InitializeComponent() {
        this.panel_preview = new System.Windows.Forms.Panel();
        this.pb_chart_img = new System.Windows.Forms.PictureBox();
        this.btn_OK = new FlatButton();
        this.btn_Cancel = new FlatButton();
        this.ucp_bottom = new PenWidthSelector();
        this.ucp_size = new PenWidthSelector();
        this.panel17 = new BorderedPanel();
        this.panel16 = new BorderedPanel();
        this.lbl_info = new System.Windows.Forms.Label();
        this.label8 = new System.Windows.Forms.Label();
        ((System.ComponentModel.ISupportInitialize)(this.Errors)).BeginInit();
        this.BottomPanel.SuspendLayout();
        this.panel_preview.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pb_chart_img)).BeginInit();
        this.panel17.SuspendLayout();
        this.panel16.SuspendLayout();
        this.SuspendLayout();
        // 
        // BottomPanel
        // 
        this.BottomPanel.Controls.Add(this.label8);
        this.BottomPanel.Location = new System.Drawing.Point(0, 373);
        this.BottomPanel.Size = new System.Drawing.Size(610, 52);
        // 
        // panel_preview
        // 
        this.panel_preview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.panel_preview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.panel_preview.Controls.Add(this.pb_chart_img);
        this.panel_preview.Location = new System.Drawing.Point(268, 59);
        this.panel_preview.Name = "panel_preview";
        this.panel_preview.Size = new System.Drawing.Size(302, 302);
        this.panel_preview.TabIndex = 12;
        // 
        // pb_chart_img
        // 
        this.pb_chart_img.Location = new System.Drawing.Point(0, 0);
        this.pb_chart_img.Name = "pb_chart_img";
        this.pb_chart_img.Size = new System.Drawing.Size(319, 320);
        this.pb_chart_img.TabIndex = 84;
        this.pb_chart_img.TabStop = false;
        // 
        // btn_OK
        // 
        this.btn_OK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.btn_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btn_OK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.btn_OK.Location = new System.Drawing.Point(149, 389);
        this.btn_OK.Name = "btn_OK";
        this.btn_OK.Size = new System.Drawing.Size(104, 23);
        this.btn_OK.TabIndex = 86;
        this.btn_OK.Text = "保存 (&S)";
        // 
        // btn_Cancel
        // 
        this.btn_Cancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.btn_Cancel.Location = new System.Drawing.Point(15, 389);
        this.btn_Cancel.Name = "btn_Cancel";
        this.btn_Cancel.Size = new System.Drawing.Size(104, 23);
        this.btn_Cancel.TabIndex = 85;
        this.btn_Cancel.Text = "キャンセル (&C)";
        // 
        // ucp_bottom
        // 
        this.ucp_bottom.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.ucp_bottom.BackColor = System.Drawing.Color.Transparent;
        this.ucp_bottom.BorderColor = System.Drawing.SystemColors.ActiveBorder;
        this.ucp_bottom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.ucp_bottom.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(125)))), ((int)(((byte)(123)))));
        this.ucp_bottom.Ideal = 6;
        this.ucp_bottom.Ideal_COL = 10;
        this.ucp_bottom.Location = new System.Drawing.Point(7, 37);
        this.ucp_bottom.Margin = new System.Windows.Forms.Padding(0);
        this.ucp_bottom.MaxColors = 100;
        this.ucp_bottom.MinColor = 0;
        this.ucp_bottom.Name = "ucp_bottom";
        this.ucp_bottom.NonViewStyle = System.Windows.Forms.Orientation.Vertical;
        this.ucp_bottom.OuterLoca = new System.Drawing.Size(60, 295);
        this.ucp_bottom.BarPadding = 5;
        this.ucp_bottom.TabIndex = 83;
        this.ucp_bottom.TextColor = System.Drawing.Color.SeaGreen;
        this.ucp_bottom.TextLeft = 10;
        this.ucp_bottom.TextMargin = 4;
        this.ucp_bottom.TextShaBack = System.Drawing.Color.SeaGreen;
        this.ucp_bottom.TextShaSize = new System.Drawing.Size(16, 16);
        this.ucp_bottom.TextShadow = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(93)))), ((int)(((byte)(90)))));
        this.ucp_bottom.TextSize = 3;
        this.ucp_bottom.TextTop = 100;
        this.ucp_bottom.PaintColor += new DecimalChangedHandler(this.ucp_bottom_PaintColor);
        // 
        // ucp_size
        // 
        this.ucp_size.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.ucp_size.BackColor = System.Drawing.Color.Transparent;
        this.ucp_size.BorderColor = System.Drawing.SystemColors.ActiveBorder;
        this.ucp_size.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.ucp_size.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(125)))), ((int)(((byte)(123)))));
        this.ucp_size.Ideal = 6;
        this.ucp_size.Ideal_COL = 16;
        this.ucp_size.Location = new System.Drawing.Point(6, 37);
        this.ucp_size.Margin = new System.Windows.Forms.Padding(0);
        this.ucp_size.MaxColors = 256;
        this.ucp_size.MinColor = 16;
        this.ucp_size.Name = "ucp_size";
        this.ucp_size.NonViewStyle = System.Windows.Forms.Orientation.Vertical;
        this.ucp_size.OuterLoca = new System.Drawing.Size(60, 295);
        this.ucp_size.TabIndex = 83;
        this.ucp_size.TextColor = System.Drawing.Color.Teal;
        this.ucp_size.TextLeft = 16;
        this.ucp_size.TextMargin = 4;
        this.ucp_size.TextShaBack = System.Drawing.Color.Teal;
        this.ucp_size.TextShaSize = new System.Drawing.Size(16, 16);
        this.ucp_size.TextShadow = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(93)))), ((int)(((byte)(90)))));
        this.ucp_size.TextSize = 3;
        this.ucp_size.TextTop = 16;
        this.ucp_size.PaintColor += new DecimalChangedHandler(this.ucp_size_PaintColor);
        // 
        // panel17
        // 
        this.panel17.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.panel17.BBackColor = System.Drawing.SystemColors.Control;
        this.panel17.BForeColor = System.Drawing.Color.White;
        this.panel17.BGShadow = BorderedPanel.PanelBorderStyle.None;
        this.panel17.BorderColor = System.Drawing.Color.Black;
        this.panel17.BorderWidth = 1F;
        this.panel17.Controls.Add(this.ucp_size);
        this.panel17.GradientColor = System.Drawing.Color.White;
        this.panel17.GradientImage = null;
        this.panel17.Caption = "";
        this.panel17.Location = new System.Drawing.Point(42, 12);
        this.panel17.Name = "panel17";
        this.panel17.Padding = new System.Windows.Forms.Padding(20);
        this.panel17.RoundCorner = false;
        this.panel17.RoundCornerLength = 10;
        this.panel17.RoundCornerShadow = System.Drawing.Color.DarkGray;
        this.panel17.RoundCornerShadowEnabled = false;
        this.panel17.RoundCornerSize = 3;
        this.panel17.Size = new System.Drawing.Size(77, 348);
        this.panel17.TabIndex = 87;
        // 
        // panel16
        // 
        this.panel16.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.panel16.BBackColor = System.Drawing.SystemColors.Control;
        this.panel16.BForeColor = System.Drawing.Color.White;
        this.panel16.BGShadow = BorderedPanel.PanelBorderStyle.None;
        this.panel16.BorderColor = System.Drawing.Color.Black;
        this.panel16.BorderWidth = 1F;
        this.panel16.Controls.Add(this.ucp_bottom);
        this.panel16.GradientColor = System.Drawing.Color.White;
        this.panel16.GradientImage = null;
        this.panel16.Caption = "";
        this.panel16.Location = new System.Drawing.Point(149, 12);
        this.panel16.Name = "panel16";
        this.panel16.Padding = new System.Windows.Forms.Padding(20);
        this.panel16.RoundCorner = false;
        this.panel16.RoundCornerLength = 10;
        this.panel16.RoundCornerShadow = System.Drawing.Color.DarkGray;
        this.panel16.RoundCornerShadowEnabled = false;
        this.panel16.RoundCornerSize = 3;
        this.panel16.Size = new System.Drawing.Size(77, 348);
        this.panel16.TabIndex = 87;
        // 
        // lbl_info
        // 
        this.lbl_info.AutoSize = true;
        this.lbl_info.Location = new System.Drawing.Point(265, 12);
        this.lbl_info.Name = "lbl_info";
        this.lbl_info.Size = new System.Drawing.Size(25, 13);
        this.lbl_info.TabIndex = 88;
        this.lbl_info.Text = "－ px";
        // 
        // label8
        // 
        this.label8.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.label8.AutoSize = true;
        this.label8.Location = new System.Drawing.Point(266, 26);
        this.label8.Name = "label8";
        this.label8.Size = new System.Drawing.Size(258, 13);
        this.label8.TabIndex = 89;
        this.label8.Text = "注：画像のサイズと解像度は設定通りとはなりません。";
        this.label8.Visible = false;
        // 
        // ImageViewerForm
        // 
        this.AcceptButton = this.btn_OK;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.btn_Cancel;
        this.ClientSize = new System.Drawing.Size(610, 425);
        this.Controls.Add(this.lbl_info);
        this.Controls.Add(this.panel16);
        this.Controls.Add(this.panel17);
        this.Controls.Add(this.btn_OK);
        this.Controls.Add(this.panel_preview);
        this.Controls.Add(this.btn_Cancel);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
        this.MaximizeBox = true;
        this.Name = "ImageViewerForm";
        this.Text = "画像設定";
        this.TopMost = true;
        this.Load += new System.EventHandler(this.Base_Img_Load);
        this.SizeChanged += new System.EventHandler(this.Base_Img_SizeChanged);
        this.Controls.SetChildIndex(this.BottomPanel, 0);
        this.Controls.SetChildIndex(this.btn_Cancel, 0);
        this.Controls.SetChildIndex(this.panel_preview, 0);
        this.Controls.SetChildIndex(this.btn_OK, 0);
        this.Controls.SetChildIndex(this.panel17, 0);
        this.Controls.SetChildIndex(this.panel16, 0);
        this.Controls.SetChildIndex(this.lbl_info, 0);
        ((System.ComponentModel.ISupportInitialize)(this.Errors)).EndInit();
        this.BottomPanel.ResumeLayout(false);
        this.BottomPanel.PerformLayout();
        this.panel_preview.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pb_chart_img)).EndInit();
        this.panel17.ResumeLayout(false);
        this.panel16.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();

	}

	#endregion
}
