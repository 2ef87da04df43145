/*
 * Load copies the first five entries of ColumnNames into the five boxes, and Reset refills them
 * from DefaultColumnNames. OK validates, writes the trimmed text back into the array ColumnNames
 * returns, and stores it through Project.RenameRecord. Cancel closes through its DialogResult
 * without storing anything.
 */
using System;
using System.Windows.Forms;

/// <summary>
/// Edits the five names in mainForm.ColumnNames.
/// </summary>
public sealed class RecordEditDialog : HelpableForm { // 凡例編集フォーム.

    // 組織図情報.
    private MainForm mainForm;
    private System.ComponentModel.IContainer components;
    private FlatButton okButton;
    private FlatButton cancelButton;
    private System.Windows.Forms.Label titleLabel;
    /// <summary>
    /// Each box takes at most 30 characters, as set by MaxLength.
    /// </summary>
    internal SingleBorderTextBox FieldBox1;
    private FlatButton resetButton;
    internal SingleBorderTextBox FieldBox2;
    internal SingleBorderTextBox FieldBox3;
    internal SingleBorderTextBox FieldBox4;
    internal SingleBorderTextBox FieldBox5;

    public RecordEditDialog() {
        InitializeComponent();
        this.Icon = ImageResources.RecordEditIcon();
        this.HelpAnchor("選択から画像を指定");
    }

    /// <summary>
    /// The parameterless constructor leaves mainForm null, which Load and the buttons require.
    /// </summary>
    internal RecordEditDialog(MainForm owner) : this() {
        mainForm = owner;
    }

    private void RecordEditDialog_Load(object sender, EventArgs e) { // 初期化.
        // Both ColumnNames and DefaultColumnNames must hold at least five entries.
        string[] names = mainForm.ColumnNames;
        this.FieldBox1.Text = names[0];
        this.FieldBox2.Text = names[1];
        this.FieldBox3.Text = names[2];
        this.FieldBox4.Text = names[3];
        this.FieldBox5.Text = names[4];
    }

    private void okButton_Click(object sender, EventArgs e) { // UI初期値保存.
        // Either check failing keeps the dialog open with nothing stored.
        if (!ValidateForm())
            return;
        // ValidateChildren runs the Validating event of each visible child and returns false if
        // any handler cancels.
        if (!ValidateChildren(ValidationConstraints.Visible))
            return;
        string[] names = mainForm.ColumnNames;
        names[0] = this.FieldBox1.Text.Trim();
        names[1] = this.FieldBox2.Text.Trim();
        names[2] = this.FieldBox3.Text.Trim();
        names[3] = this.FieldBox4.Text.Trim();
        // Only the first five entries are overwritten. If the array is longer, the extra entries
        // are joined unchanged.
        names[4] = this.FieldBox5.Text.Trim();
        
        // The trimmed names are joined with '^' and stored under the key LoadDocument reads. For
        // example, A, B, C, D, E gives "A^B^C^D^E".
        mainForm.Project.RenameRecord(ResourceStrings.aix(152862757), string.Join("^", names));

        DialogResult = DialogResult.OK;
        Close();
    }

    private void resetButton_Click(object sender, EventArgs e) { // 初期値に戻すボタン.
        // Only the boxes are refilled; nothing is stored until OK.
        string[] names = mainForm.DefaultColumnNames;
        this.FieldBox1.Text = names[0];
        this.FieldBox2.Text = names[1];
        this.FieldBox3.Text = names[2];
        this.FieldBox4.Text = names[3];
        this.FieldBox5.Text = names[4];
    }

    protected override void Dispose(bool disposing) {
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    /// <summary>
    /// cancelButton has DialogResult Cancel, so clicking it closes the dialog without running the
    /// OK handler.
    /// </summary>
    private void InitializeComponent() {
        this.okButton = new FlatButton();
        this.cancelButton = new FlatButton();
        this.titleLabel = new System.Windows.Forms.Label();
        this.FieldBox1 = new SingleBorderTextBox();
        this.resetButton = new FlatButton();
        this.FieldBox2 = new SingleBorderTextBox();
        this.FieldBox3 = new SingleBorderTextBox();
        this.FieldBox4 = new SingleBorderTextBox();
        this.FieldBox5 = new SingleBorderTextBox();
        ((System.ComponentModel.ISupportInitialize)(this.Errors)).BeginInit();
        this.BottomPanel.SuspendLayout();
        this.SuspendLayout();
        // 
        // pnlBottom
        // 
        this.BottomPanel.Controls.Add(this.okButton);
        this.BottomPanel.Controls.Add(this.cancelButton);
        this.BottomPanel.Location = new System.Drawing.Point(0, 168);
        // 
        // ok_btn
        // 
        this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.okButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.okButton.Location = new System.Drawing.Point(86, 15);
        this.okButton.Name = "ok_btn";
        this.okButton.Size = new System.Drawing.Size(75, 23);
        this.okButton.TabIndex = 0;
        this.okButton.Text = "設定の記録";
        this.okButton.Click += new System.EventHandler(this.okButton_Click);
        // 
        // cancel_btn
        // 
        this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.cancelButton.Location = new System.Drawing.Point(191, 15);
        this.cancelButton.Name = "cancel_btn";
        this.cancelButton.Size = new System.Drawing.Size(75, 23);
        this.cancelButton.TabIndex = 1;
        this.cancelButton.Text = "閉じる";
        // 
        // labelMust2
        // 
        this.titleLabel.AutoSize = true;
        this.titleLabel.Location = new System.Drawing.Point(24, 9);
        this.titleLabel.Name = "labelMust2";
        this.titleLabel.Size = new System.Drawing.Size(76, 13);
        this.titleLabel.TabIndex = 89;
        this.titleLabel.Text = "表題(全角15字";
        // 
        // box1
        // 
        this.FieldBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.FieldBox1.Location = new System.Drawing.Point(27, 27);
        this.FieldBox1.MaxLength = 30;
        this.FieldBox1.Name = "box1";
        this.FieldBox1.Size = new System.Drawing.Size(181, 20);
        this.FieldBox1.TabIndex = 0;
        this.FieldBox1.Tag = "文字列";
        // 
        // reset_btn
        // 
        this.resetButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.resetButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.resetButton.Location = new System.Drawing.Point(228, 128);
        this.resetButton.Name = "reset_btn";
        this.resetButton.Size = new System.Drawing.Size(113, 23);
        this.resetButton.TabIndex = 5;
        this.resetButton.Text = "初期値に戻す";
        this.resetButton.Click += new System.EventHandler(this.resetButton_Click);
        // 
        // box2
        // 
        this.FieldBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.FieldBox2.Location = new System.Drawing.Point(27, 53);
        this.FieldBox2.MaxLength = 30;
        this.FieldBox2.Name = "box2";
        this.FieldBox2.Size = new System.Drawing.Size(181, 20);
        this.FieldBox2.TabIndex = 1;
        this.FieldBox2.Tag = "文字列";
        // 
        // box3
        // 
        this.FieldBox3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.FieldBox3.Location = new System.Drawing.Point(27, 79);
        this.FieldBox3.MaxLength = 30;
        this.FieldBox3.Name = "box3";
        this.FieldBox3.Size = new System.Drawing.Size(181, 20);
        this.FieldBox3.TabIndex = 2;
        this.FieldBox3.Tag = "文字列";
        // 
        // box4
        // 
        this.FieldBox4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.FieldBox4.Location = new System.Drawing.Point(27, 105);
        this.FieldBox4.MaxLength = 30;
        this.FieldBox4.Name = "box4";
        this.FieldBox4.Size = new System.Drawing.Size(181, 20);
        this.FieldBox4.TabIndex = 3;
        this.FieldBox4.Tag = "文字列";
        // 
        // box5
        // 
        this.FieldBox5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.FieldBox5.Location = new System.Drawing.Point(27, 131);
        this.FieldBox5.MaxLength = 30;
        this.FieldBox5.Name = "box5";
        this.FieldBox5.Size = new System.Drawing.Size(181, 20);
        this.FieldBox5.TabIndex = 4;
        this.FieldBox5.Tag = "文字列";
        // 
        // QuaroriaLeg
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(353, 220);
        this.Controls.Add(this.resetButton);
        this.Controls.Add(this.titleLabel);
        this.Controls.Add(this.FieldBox5);
        this.Controls.Add(this.FieldBox4);
        this.Controls.Add(this.FieldBox3);
        this.Controls.Add(this.FieldBox2);
        this.Controls.Add(this.FieldBox1);
        this.Name = "QuaroriaLeg";
        this.Text = "凡例の編集";
        this.Load += new System.EventHandler(this.RecordEditDialog_Load);
        this.Controls.SetChildIndex(this.BottomPanel, 0);
        this.Controls.SetChildIndex(this.FieldBox1, 0);
        this.Controls.SetChildIndex(this.FieldBox2, 0);
        this.Controls.SetChildIndex(this.FieldBox3, 0);
        this.Controls.SetChildIndex(this.FieldBox4, 0);
        this.Controls.SetChildIndex(this.FieldBox5, 0);
        this.Controls.SetChildIndex(this.titleLabel, 0);
        this.Controls.SetChildIndex(this.resetButton, 0);
        ((System.ComponentModel.ISupportInitialize)(this.Errors)).EndInit();
        this.BottomPanel.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
