public sealed partial class HierarchyChartHost : System.Windows.Forms.UserControl
{
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.ToolStrip toolStrip;
    private System.Windows.Forms.ToolStripButton pinButton;
    private System.Windows.Forms.ToolStripButton exportButton;
    internal OverlayPanel pinPicture;
    private System.Windows.Forms.NumericUpDown displayLevelUpDown;
    private System.Windows.Forms.ToolStripButton availableOnChartButton;
    private System.Windows.Forms.ToolStripButton printButton;
    private System.Windows.Forms.ToolStripButton toolTipButton;
    private System.Windows.Forms.ToolStripLabel zoomLabel;
    private System.Windows.Forms.ToolStripButton editModeButton;
    private System.Windows.Forms.ToolStripButton fillButton;
    private System.Windows.Forms.ToolStripButton focusButton;
    private System.Windows.Forms.ToolStripSeparator separator1;
    private System.Windows.Forms.ToolStripSeparator separator2;
    private System.Windows.Forms.ToolStripButton layoutButton;

    #region Dispose

    protected override void Dispose(bool disposing)
    {
        HierarchyChart.heNodeClick -= this.HierarchyChart_NodeClick;
        HierarchyChart.heChartClick -= this.HierarchyChart_ChartClick;
        HierarchyChart.heNodeDragDropStart -= this.HierarchyChart_NodeDragDropStart;
        HierarchyChart.heNodeDragDropCompleted -= this.HierarchyChart_NodeDragDropCompleted;

        if (disposing
            && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    #endregion Dispose

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HierarchyChartHost));
        this.toolStrip = new System.Windows.Forms.ToolStrip();
        this.pinButton = new System.Windows.Forms.ToolStripButton();
        this.printButton = new System.Windows.Forms.ToolStripButton();
        this.exportButton = new System.Windows.Forms.ToolStripButton();
        this.availableOnChartButton = new System.Windows.Forms.ToolStripButton();
        this.zoomLabel = new System.Windows.Forms.ToolStripLabel();
        this.editModeButton = new System.Windows.Forms.ToolStripButton();
        this.toolTipButton = new System.Windows.Forms.ToolStripButton();
        this.focusButton = new System.Windows.Forms.ToolStripButton();
        this.fillButton = new System.Windows.Forms.ToolStripButton();
        this.displayLevelUpDown = new System.Windows.Forms.NumericUpDown();
        this.pinPicture = new OverlayPanel();
        this.layoutButton = new System.Windows.Forms.ToolStripButton();
        this.separator1 = new System.Windows.Forms.ToolStripSeparator();
        this.separator2 = new System.Windows.Forms.ToolStripSeparator();
        this.toolStrip.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.displayLevelUpDown)).BeginInit();
        this.SuspendLayout();
        // 
        // toolStrip
        // 
        this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pinButton,
            this.printButton,
            this.exportButton,
            this.availableOnChartButton,
            this.zoomLabel,
            this.editModeButton,
            this.separator1,
            this.toolTipButton,
            this.focusButton,
            this.fillButton,
            this.separator2,
            this.layoutButton});
        this.toolStrip.Location = new System.Drawing.Point(0, 0);
        this.toolStrip.Name = ResourceStrings.GetString(152847267);
        this.toolStrip.Size = new System.Drawing.Size(417, 25);
        this.toolStrip.TabIndex = 9;
        // 
        // pinButton
        // 
        this.pinButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
        this.pinButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.pinButton.Image = ((System.Drawing.Image)(ImageResources.GetPinImage()));
        this.pinButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.pinButton.Name = ResourceStrings.GetString(152847314);
        this.pinButton.Size = new System.Drawing.Size(23, 22);
        this.pinButton.Text = ResourceStrings.GetString(152874427);
        this.pinButton.Click += new System.EventHandler(this.pinButton_Click);
        // 
        // printButton
        // 
        this.printButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
        this.printButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.printButton.Image = ((System.Drawing.Image)(ImageResources.GetPrintImage()));
        this.printButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.printButton.Name = ResourceStrings.GetString(152874106);
        this.printButton.Size = new System.Drawing.Size(23, 22);
        this.printButton.Text = ResourceStrings.GetString(152873512);
        this.printButton.ToolTipText = ResourceStrings.GetString(152847307);
        this.printButton.Click += new System.EventHandler(this.printButton_Click);
        // 
        // exportButton
        // 
        this.exportButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
        this.exportButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.exportButton.Image = ((System.Drawing.Image)(ImageResources.GetExportImage()));
        this.exportButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.exportButton.Name = ResourceStrings.GetString(152847357);
        this.exportButton.Size = new System.Drawing.Size(23, 22);
        this.exportButton.Text = ResourceStrings.GetString(152853851);
        this.exportButton.ToolTipText = ResourceStrings.GetString(152847341);
        this.exportButton.Click += new System.EventHandler(this.exportButton_Click);
        // 
        // availableOnChartButton
        // 
        this.availableOnChartButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
        this.availableOnChartButton.CheckOnClick = true;
        this.availableOnChartButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.availableOnChartButton.Image = ((System.Drawing.Image)(ImageResources.GetContextMenuImage()));
        this.availableOnChartButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.availableOnChartButton.Name = ResourceStrings.GetString(152847108);
        this.availableOnChartButton.Size = new System.Drawing.Size(23, 22);
        this.availableOnChartButton.Text = ResourceStrings.GetString(152847161);
        this.availableOnChartButton.ToolTipText = ResourceStrings.GetString(152847143);
        this.availableOnChartButton.Click += new System.EventHandler(this.availableOnChartButton_Click);
        // 
        // zoomLabel
        // 
        this.zoomLabel.Name = ResourceStrings.GetString(152859259);
        this.zoomLabel.Size = new System.Drawing.Size(43, 22);
        this.zoomLabel.Text = ResourceStrings.GetString(152847196);
        // 
        // editModeButton
        // 
        this.editModeButton.CheckOnClick = true;
        this.editModeButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.editModeButton.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStrings.GetString(152847217))));
        this.editModeButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.editModeButton.Name = ResourceStrings.GetString(152847210);
        this.editModeButton.Size = new System.Drawing.Size(23, 22);
        this.editModeButton.Text = ResourceStrings.GetString(152847263);
        this.editModeButton.ToolTipText = ResourceStrings.GetString(152846977);
        this.editModeButton.CheckedChanged += new System.EventHandler(this.editModeButton_CheckedChanged);
        // 
        // toolTipButton
        // 
        this.toolTipButton.CheckOnClick = true;
        this.toolTipButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.toolTipButton.Image = ((System.Drawing.Image)(ImageResources.GetToolTipImage()));
        this.toolTipButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.toolTipButton.Name = ResourceStrings.GetString(152847027);
        this.toolTipButton.Size = new System.Drawing.Size(23, 22);
        this.toolTipButton.Text = ResourceStrings.GetString(152847012);
        this.toolTipButton.ToolTipText = ResourceStrings.GetString(152847058);
        this.toolTipButton.CheckedChanged += new System.EventHandler(this.toolTipButton_CheckedChanged);
        // 
        // focusButton
        // 
        this.focusButton.CheckOnClick = true;
        this.focusButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.focusButton.Image = ((System.Drawing.Image)(ImageResources.GetFocusImage()));
        this.focusButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.focusButton.Name = ResourceStrings.GetString(152847043);
        this.focusButton.Size = new System.Drawing.Size(23, 22);
        this.focusButton.Text = ResourceStrings.GetString(152847090);
        this.focusButton.CheckedChanged += new System.EventHandler(this.focusButton_CheckedChanged);
        // 
        // fillButton
        // 
        this.fillButton.CheckOnClick = true;
        this.fillButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.fillButton.Image = ((System.Drawing.Image)(ImageResources.GetFillImage()));
        this.fillButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.fillButton.Name = ResourceStrings.GetString(152847080);
        this.fillButton.Size = new System.Drawing.Size(23, 22);
        this.fillButton.Text = ResourceStrings.GetString(152846879);
        this.fillButton.CheckedChanged += new System.EventHandler(this.fillButton_CheckedChanged);
        // 
        // displayLevelUpDown
        // 
        this.displayLevelUpDown.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.displayLevelUpDown.Location = new System.Drawing.Point(3, 2);
        this.displayLevelUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
        this.displayLevelUpDown.Name = ResourceStrings.GetString(152846862);
        this.displayLevelUpDown.Size = new System.Drawing.Size(39, 20);
        this.displayLevelUpDown.TabIndex = 52;
        this.displayLevelUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
        this.displayLevelUpDown.ValueChanged += new System.EventHandler(this.displayLevelUpDown_ValueChanged);
        // 
        // pinPicture
        // 
        this.pinPicture.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.pinPicture.BackColor = System.Drawing.SystemColors.Control;
        this.pinPicture.SetIsExpanded(false);
        this.pinPicture.Location = new System.Drawing.Point(395, 4);
        this.pinPicture.Name = ResourceStrings.GetString(152846911);
        this.pinPicture.Size = new System.Drawing.Size(17, 17);
        this.pinPicture.TabIndex = 51;
        this.pinPicture.Visible = false;
        this.pinPicture.Click += new System.EventHandler(this.pinPicture_Click);
        // 
        // layoutButton
        // 
        this.layoutButton.CheckOnClick = true;
        this.layoutButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.layoutButton.Image = ((System.Drawing.Image)(ImageResources.GetLayoutImage()));
        this.layoutButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.layoutButton.Name = ResourceStrings.GetString(152846933);
        this.layoutButton.Size = new System.Drawing.Size(23, 22);
        this.layoutButton.Text = ResourceStrings.GetString(152846923);
        this.layoutButton.Click += new System.EventHandler(this.layoutButton_Click);
        // 
        // separator1
        // 
        this.separator1.Name = ResourceStrings.GetString(152872703);
        this.separator1.Size = new System.Drawing.Size(6, 25);
        // 
        // separator2
        // 
        this.separator2.Name = ResourceStrings.GetString(152869129);
        this.separator2.Size = new System.Drawing.Size(6, 25);
        // 
        // HierarchyChartHost
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.displayLevelUpDown);
        this.Controls.Add(this.pinPicture);
        this.Controls.Add(this.toolStrip);
        this.Name = ResourceStrings.GetString(152846973);
        this.Size = new System.Drawing.Size(417, 331);
        this.Load += new System.EventHandler(this.HierarchyChartHost_Load);
        this.Enter += new System.EventHandler(this.HierarchyChartHost_Enter);
        this.toolStrip.ResumeLayout(false);
        this.toolStrip.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.displayLevelUpDown)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion
}
