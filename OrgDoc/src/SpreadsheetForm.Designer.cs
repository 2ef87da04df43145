/// <summary>
/// エクセルファイル操作のユーティリティフォーム。
/// </summary>
public sealed partial class SpreadsheetForm : System.Windows.Forms.Form {

	/// <summary>
	/// 必要なデザイナ変数です。
	/// </summary>
	private System.ComponentModel.IContainer components = null;
    private AxVCF150.AxF1Book axF1Book1;

	/// <summary>
	/// 使用中のリソースをすべてクリーンアップします。
	/// </summary>
	/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
	protected override void Dispose( bool disposing ) {
		if( disposing && (components != null) ) {
			components.Dispose();
		}
		base.Dispose( disposing );
	}

	#region Windows フォーム デザイナで生成されたコード

	/// <summary>
	/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
	/// コード エディタで変更しないでください。
	/// </summary>
	private void InitializeComponent()
	{
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SpreadsheetForm));
        this.axF1Book1 = new AxVCF150.AxF1Book();
        ((System.ComponentModel.ISupportInitialize)(this.axF1Book1)).BeginInit();
        this.SuspendLayout();
        // 
        // axF1Book1
        // 
        this.axF1Book1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.axF1Book1.Location = new System.Drawing.Point(0, 0);
        this.axF1Book1.Name = "axF1Book1";
        this.axF1Book1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axF1Book1.OcxState")));
        this.axF1Book1.Size = new System.Drawing.Size(275, 17);
        this.axF1Book1.TabIndex = 1;
        this.axF1Book1.Visible = false;
        // 
        // SpreadsheetForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(275, 17);
        this.Controls.Add(this.axF1Book1);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        this.Name = "SpreadsheetForm";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "エクセル(XLS)";
        this.TopMost = true;
        ((System.ComponentModel.ISupportInitialize)(this.axF1Book1)).EndInit();
        this.ResumeLayout(false);

	}
	#endregion
}
