using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// 色指定ユーザコントロール。
/// TextBox に文字色テキストと Button に背景色を設定する。
/// </summary>
public sealed partial class ColorSwatchEditor : System.Windows.Forms.UserControl {
	/// <summary>
	/// 必要なデザイナ変数です。
	/// </summary>
	private System.ComponentModel.IContainer components = null;

	/// <summary>
	/// 使用中のリソースをすべてクリーンアップします。
	/// </summary>
	/// <param name="disposing">マネージリソースが破棄される場合 true、破棄されない場合は false です。</param>
	protected override void Dispose( bool disposing ) {
		if( disposing && (components != null) ) {
			components.Dispose();
		}
		base.Dispose( disposing );
	}

	#region コンポーネント デザイナで生成されたコード

	/// <summary>
	/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
	/// コード エディタで変更しないでください。
	/// </summary>
	private void InitializeComponent() {
        this.panel_BarLeft = new System.Windows.Forms.FlowLayoutPanel();
        this.lbl_Cmt = new System.Windows.Forms.Label();
        this.notesBox = new SingleBorderTextBox();
        this.SuspendLayout();
        // 
        // panel_BarLeft
        // 
        this.panel_BarLeft.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.panel_BarLeft.Dock = System.Windows.Forms.DockStyle.Left;
        this.panel_BarLeft.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
        this.panel_BarLeft.Location = new System.Drawing.Point(0, 0);
        this.panel_BarLeft.Margin = new System.Windows.Forms.Padding(0);
        this.panel_BarLeft.Name = "panel_BarLeft";
        this.panel_BarLeft.Size = new System.Drawing.Size(37, 150);
        this.panel_BarLeft.TabIndex = 0;
        // 
        // lbl_Cmt
        // 
        this.lbl_Cmt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.lbl_Cmt.BackColor = System.Drawing.Color.FromArgb(238, 244, 255);
        this.lbl_Cmt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.lbl_Cmt.Font = new System.Drawing.Font("", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbl_Cmt.ForeColor = System.Drawing.Color.FromArgb(192, 64, 0);
        this.lbl_Cmt.Location = new System.Drawing.Point(26, 112);
        this.lbl_Cmt.Name = "lbl_Cmt";
        this.lbl_Cmt.Size = new System.Drawing.Size(105, 36);
        this.lbl_Cmt.TabIndex = 88;
        this.lbl_Cmt.Text = "行の色を固定し、\r\nデータの後から追加します";
        this.lbl_Cmt.Visible = false;
        // 
        // notesBox
        // 
        this.notesBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.notesBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.notesBox.Location = new System.Drawing.Point(34, 0);
        this.notesBox.MaxLength = 10000;
        this.notesBox.Multiline = true;
        this.notesBox.Name = "textBox_text";
        this.notesBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        this.notesBox.Size = new System.Drawing.Size(116, 150);
        this.notesBox.TabIndex = 87;
        this.notesBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_text_KeyDown);
        this.notesBox.Leave += new System.EventHandler(this.textBox_text_Leave);
        // 
        // ColorSwatchEditor
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.lbl_Cmt);
        this.Controls.Add(this.notesBox);
        this.Controls.Add(this.panel_BarLeft);
        this.Name = "ColorSwatchEditor";
        this.ResumeLayout(false);
        this.PerformLayout();
	}
	#endregion

	private System.Windows.Forms.FlowLayoutPanel panel_BarLeft;
	internal SingleBorderTextBox notesBox;
	private System.Windows.Forms.Label lbl_Cmt;
}
