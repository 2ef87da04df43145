/*
 * A base form with a grey bottom panel, an error provider and a small help drop-down pinned to the
 * top-right corner. Subclasses set HelpTopic and HelpAnchor; F1, a right or double click on the
 * help button, or picking its menu item opens that topic through ControlValidator.OpenHelpTopic.
 * ValidateForm checks the form's controls and reports through Errors.
 */
using System.Windows.Forms;
using System.ComponentModel;

public class HelpableForm : Form
{
    #region Tasarým kodlarý

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.Errors = new System.Windows.Forms.ErrorProvider(this.components);
        this.BottomPanel = new System.Windows.Forms.Panel();
        this.Toolbar = new System.Windows.Forms.ToolStrip();
        this.__DdbOpt = new System.Windows.Forms.ToolStripDropDownButton();
        this.mnuIgnoreMissingAutoCorrection = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuSetDirectionProperties = new System.Windows.Forms.ToolStripMenuItem();
        ((System.ComponentModel.ISupportInitialize)(this.Errors)).BeginInit();
        this.Toolbar.SuspendLayout();
        this.SuspendLayout();
        // 
        // Errors
        // 
        this.Errors.ContainerControl = this;
        // 
        // BottomPanel
        // 
        this.BottomPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(222)))), ((int)(((byte)(222)))));
        this.BottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.BottomPanel.Location = new System.Drawing.Point(0, 53);
        this.BottomPanel.Name = "pnlSbr";
        this.BottomPanel.Size = new System.Drawing.Size(353, 52);
        this.BottomPanel.TabIndex = 16;
        // 
        // Toolbar
        // 
        this.Toolbar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.Toolbar.AutoSize = false;
        this.Toolbar.BackColor = System.Drawing.SystemColors.Control;
        this.Toolbar.Dock = System.Windows.Forms.DockStyle.None;
        this.Toolbar.GripMargin = new System.Windows.Forms.Padding(0);
        this.Toolbar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        this.Toolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.__DdbOpt});
        this.Toolbar.Location = new System.Drawing.Point(323, 0);
        this.Toolbar.Name = "toolStrip";
        this.Toolbar.Padding = new System.Windows.Forms.Padding(0);
        this.Toolbar.Size = new System.Drawing.Size(46, 25);
        this.Toolbar.TabIndex = 51;
        this.Toolbar.Text = "toolStrip1";
        // 
        // __DdbOpt
        // 
        this.__DdbOpt.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.__DdbOpt.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.mnuIgnoreMissingAutoCorrection,
        this.mnuSetDirectionProperties});
        this.__DdbOpt.Image = ImageResources.HelpOptionsImage();
        this.__DdbOpt.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.__DdbOpt.Name = "__DdbOpt";
        this.__DdbOpt.Size = new System.Drawing.Size(29, 22);
        this.__DdbOpt.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.__OptClicked);
        this.__DdbOpt.MouseDown += new System.Windows.Forms.MouseEventHandler(this.__OptMouseDown);
        // 
        // mnuIgnoreMissingAutoCorrection
        // 
        this.mnuIgnoreMissingAutoCorrection.Name = "mnuIgnoreMissingAutoCorrection";
        this.mnuIgnoreMissingAutoCorrection.Size = new System.Drawing.Size(109, 22);
        this.mnuIgnoreMissingAutoCorrection.Text = "mnuIgnoreMissingAutoCorrection";
        // 
        // mnuSetDirectionProperties
        // 
        this.mnuSetDirectionProperties.Name = "mnuSetDirectionProperties";
        this.mnuSetDirectionProperties.Size = new System.Drawing.Size(109, 22);
        this.mnuSetDirectionProperties.Text = "mnuSetDirectionProperties";
        // 
        // HelpableForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(353, 105);
        this.Controls.Add(this.BottomPanel);
        this.Controls.Add(this.Toolbar);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        this.MaximizeBox = false;
        this.Name = "FormViewForEdit";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "FormViewForEdit";
        this.TopMost = true;
        this.Shown += new System.EventHandler(this.__FormShown);
        this.SizeChanged += new System.EventHandler(this.__FormSizeChanged);
        this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.__FormHelpRequested);
        ((System.ComponentModel.ISupportInitialize)(this.Errors)).EndInit();
        this.Toolbar.ResumeLayout(false);
        this.Toolbar.PerformLayout();
        this.ResumeLayout(false);


    }

    #endregion

    private IContainer components;

    protected System.Windows.Forms.ErrorProvider Errors;
    protected Panel BottomPanel;
    protected ToolStrip Toolbar;
    private ToolStripDropDownButton __DdbOpt;
    private ToolStripMenuItem mnuIgnoreMissingAutoCorrection;
    private ToolStripMenuItem mnuSetDirectionProperties;

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    #region Yapýcý metot

    public HelpableForm()
    {
        InitializeComponent();

        // Starts disabled, so clicks on it are ignored until a subclass enables it.
        mnuIgnoreMissingAutoCorrection.Enabled = false;
    }

    #endregion

    private void __FormShown(object sender, System.EventArgs e)
    {
        // Keeps the help toolbar above the docked panel and any controls a subclass adds.
        Toolbar.BringToFront();
    }

    #region Özellikler / Genel metotlar / Fonksiyonlar

    /// <summary>
    /// Both values are null until a subclass sets them.
    /// </summary>
    public string HelpTopic() { return __RsId; }
    public void HelpTopic(string val)
    {
        __RsId = val;
    }
    
    public string HelpAnchor() { return __RsCt; }
    public void HelpAnchor(string val)
    {
        __RsCt = val;
    }
    
    public bool ValidateForm() { return ControlValidator.ValidateControls(this, Errors); }

    #endregion

    #region Denetim olaylarý

    private string __RsId;
    private string __RsCt;

    private void __FormHelpRequested(object sender, HelpEventArgs hlpevent)
    {
        ControlValidator.OpenHelpTopic(HelpTopic(), HelpAnchor(), true);
    }

    #endregion

    private void __OptMouseDown(object sender, MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Right ||
             e.Clicks == 2)
            ControlValidator.OpenHelpTopic(HelpTopic(), HelpAnchor(), true);
    }

    private void __OptClicked(object sender, ToolStripItemClickedEventArgs e)
    {
        // The third argument is true only when the clicked item is mnuIgnoreMissingAutoCorrection.
        ControlValidator.OpenHelpTopic(HelpTopic(), HelpAnchor(), e.ClickedItem == mnuIgnoreMissingAutoCorrection);
    }

    private void __FormSizeChanged(object sender, System.EventArgs e)
    {
        // Pins the toolbar to the right edge: a 369-wide form with a 46-wide toolbar gives Left
        // 327.
        Toolbar.Left = this.Width - Toolbar.Width + 4;
    }
}
