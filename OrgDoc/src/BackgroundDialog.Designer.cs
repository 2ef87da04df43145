using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ZenviZo.Hierarchy;
using Unifo.Windows.Forms;

internal sealed class BackgroundDialog : HelpableForm
{
    public BackgroundType ChosenBackground;
    public HierarchyBrush SourceBrush;
    public HierarchyBrush WorkingBrush;
    public Image ChartImage;
    public Image OriginalImage;
    public Image PreviewImage;
    public BackgroundTemplate StockTemplate;
    public Image ResultImage;
    public HierarchyWin OwnerWindow;
    public HierarchySettings Settings;
    private BackgroundTarget target;
    public HierarchyNode Node;
    private bool isLoading = true;

    private IContainer components;
    private FlatButton btnCancel;
    private FlatButton btnOK;

    private BorderedPanel pnlBrush;
    private ComboBox cboBrushType;
    private Label lblBrushType;
    private BorderedPanel pnlImage;
    private BorderedPanel pnlStock;
    private ComboBox cboStockTemplate;
    private Label lblStockTemplate;
    private ComboBox cboGradientOrientation;
    private Label lblGradientOrientation;
    private HatchStyleBox cboHatchStyle;
    private Label lblHatchStyle;
    private Button btnColor1;
    private Button btnColor2;
    private Label lblColor2;
    private Label lblColor1;
    private RadioButton rdoSolid;
    private RadioButton rdoImage;
    private RadioButton rdoStock;
    private RadioButton rdoAuto;
    private Button btnLoadImage;
    private BorderedPanel pnlBrushDetails;
    private BorderedPanel pnlAuto;
    private Button btnBrushPreview;
    private Button btnStockPreview;
    private Label lblPenWidth;
    private PenWidthSelector penWidthSelector;

    public BackgroundDialog()
    {
        InitializeComponent();
        this.HelpAnchor("BackgroundDesigner");
    }

    public BackgroundDialog(BackgroundType p_type, HierarchyBrush p_brush, Image p_image, BackgroundTemplate p_stock, HierarchyWin p_win, BackgroundTarget p_elementType, bool show4TagOnly = false)
        : this()
    {
        ChosenBackground = p_type;
        SourceBrush = BitmapTools.CloneHierarchyBrush(p_brush);
        WorkingBrush = (p_brush == null) ? new HierarchyBrush() { BrushType = BrushType.LinearGradientBrush, Color1 = Color.FromArgb(77, 142, 177), Color1Transparency = 128 } : p_brush;
        OriginalImage = ChartImage = p_image;
        PreviewImage = BitmapTools.ControlImageBitmap(btnLoadImage, p_image);
        StockTemplate = p_stock;
        OwnerWindow = p_win;
        Settings = p_win.hpcSettings;
        target = p_elementType;

        if (show4TagOnly)
        {
            rdoImage.Visible = rdoStock.Visible = rdoAuto.Visible = false;
            pnlImage.Visible = pnlStock.Visible = pnlAuto.Visible = false;
            rdoSolid.Visible = false;
            this.Height = 370;
            this.Text = "Tag Background Designer";
        }
    }

    private void LoadProperties(object p_sender, EventArgs e)
    {
        Settings.OnBrushDesign = true;

        cboBrushType.SelectedIndex = (int)WorkingBrush.BrushType;
        
        btnColor1.BackColor = WorkingBrush.Color1;
        btnColor1.BackgroundImage = BitmapTools.ControlSolidBitmap(btnColor1, WorkingBrush.Color1);

        btnColor2.BackColor = WorkingBrush.Color2;
        btnColor2.BackgroundImage = BitmapTools.ControlSolidBitmap(btnColor2, WorkingBrush.Color2);

        cboGradientOrientation.SelectedIndex = (int)WorkingBrush.GradientOrientation;
        cboHatchStyle.Text = WorkingBrush.HatchStyle.ToString();
        penWidthSelector.SetValue((int)WorkingBrush.PenWidth);

        btnLoadImage.BackgroundImage = PreviewImage;
        cboStockTemplate.Text = StockTemplate.ToString();
        btnStockPreview.BackgroundImage = Settings.GetBackgroundTemplateImage(StockTemplate);

        switch (ChosenBackground)
        {
            case BackgroundType.Brush:
                rdoSolid.Checked = true;
                break;
            case BackgroundType.Image:
                rdoImage.Checked = true;
                break;
            case BackgroundType.Stock:
                rdoStock.Checked = true;
                break;
            case BackgroundType.None:
                rdoAuto.Checked = true;
                break;
        }
        isLoading = false;
    }

    private void RefreshPanel()
    {
        if (!isLoading) { OwnerWindow.Refresh(); }
    }

    private void Button1_OnClick(object p_sender, EventArgs e)
    {
        if (rdoSolid.Checked)
        {
            ChosenBackground = BackgroundType.Brush;
            ResultImage = btnBrushPreview.BackgroundImage;
        }
        else if (rdoImage.Checked)
        {
            if (btnLoadImage.BackgroundImage == null)
            {
                MessageHelper.MessageBoxInformation("Please load an image first.");
                return;
            }
            ChosenBackground = BackgroundType.Image;
            ResultImage = PreviewImage;
        }
        else if (rdoStock.Checked)
        {
            if (cboStockTemplate.SelectedIndex == 0)
            {
                MessageHelper.MessageBoxInformation("Please choose a stock background.");
                return;
            }
            ChosenBackground = BackgroundType.Stock;
            StockTemplate = MessageHelper.TryToEnum<BackgroundTemplate>(cboStockTemplate.Text);
            ResultImage = btnStockPreview.BackgroundImage;
        }
        else
        {
            ChosenBackground = BackgroundType.None;
            ResultImage = null;
        }
        this.DialogResult = DialogResult.OK;
        this.Close();
    }
    
    private void Button2_OnClick(object p_sender, EventArgs e)
    {
        WorkingBrush = SourceBrush;

        if (target == BackgroundTarget.Chart)
        {
            Settings.Chart_BackgroundType = ChosenBackground;
            Settings.Chart_BackgroundBrush = WorkingBrush;
            Settings.Chart_BackgroundImage = ChartImage;
            Settings.Chart_BackgroundStock = StockTemplate;
        }
        else if (target == BackgroundTarget.Tag4Col || target == BackgroundTarget.Tag4Pnl)
        {
            if (target == BackgroundTarget.Tag4Col)
            {
                Node.BackgroundType = ChosenBackground;
                Node.BackgroundBrush = WorkingBrush;
            }
            else
            {
                Node.BackgroundBrush4Tag = WorkingBrush;
            }

            Node.BackgroundImage = ChartImage;
            Node.BackgroundStock = StockTemplate;
        }

        RefreshPanel();
    }

    private void OnBackgroundTypeChanged(object p_sender, EventArgs e)
    {
        pnlBrush.Enabled = rdoSolid.Checked;
        pnlImage.Enabled = rdoImage.Checked;
        pnlStock.Enabled = rdoStock.Checked;
        pnlAuto.Enabled = rdoAuto.Checked;

        BackgroundType bgType = (rdoSolid.Checked) ? BackgroundType.Brush :
            ((rdoImage.Checked) ? BackgroundType.Image :
                ((rdoStock.Checked) ? BackgroundType.Stock : BackgroundType.None));

        if (target == BackgroundTarget.Chart)
        {
            Settings.Chart_BackgroundType = bgType;
            if (bgType == BackgroundType.Image) Settings.Chart_BackgroundImage = OriginalImage;
        }
        else if (target == BackgroundTarget.Tag4Col)
        {
            Node.BackgroundType = bgType;
            if (bgType == BackgroundType.Image) Node.BackgroundImage = OriginalImage;
        }

        this.RefreshPanel();
    }

    private void OnBrushDesignChanged(object p_sender, EventArgs e)
    {
        int index = cboBrushType.SelectedIndex;
        switch (index)
        {
            case 0:
                WorkingBrush.BrushType = BrushType.SolidBrush;
                lblColor1.Enabled = btnColor1.Enabled = true;
                lblColor2.Enabled = btnColor2.Enabled = false;
                lblGradientOrientation.Enabled = cboGradientOrientation.Enabled = false;
                lblHatchStyle.Enabled = cboHatchStyle.Enabled = false;
                break;
            case 1: //Gradient
            case 2: //Whole
                WorkingBrush.BrushType = (cboBrushType.SelectedIndex == 1) ? BrushType.LinearGradientBrush : BrushType.CircularGradientBrush;
                lblColor1.Enabled = btnColor1.Enabled = true;
                lblColor2.Enabled = btnColor2.Enabled = true;
                lblGradientOrientation.Enabled = cboGradientOrientation.Enabled = true;
                lblHatchStyle.Enabled = cboHatchStyle.Enabled = false;
                break;
            case 3: //Hatch
                WorkingBrush.BrushType = BrushType.HatchStyleBrush;
                lblColor1.Enabled = btnColor1.Enabled = true;
                lblColor2.Enabled = btnColor2.Enabled = true;
                lblGradientOrientation.Enabled = cboGradientOrientation.Enabled = false;
                lblHatchStyle.Enabled = cboHatchStyle.Enabled = true;
                break;
        }
        this.RefreshPictureBox();

    }

    private void RefreshPictureBox()
    {
        btnBrushPreview.BackgroundImage = BitmapTools.HierarchyBrushBitmap(btnBrushPreview, WorkingBrush);
        RefreshPanel();
    }

    private void OnColor1BackgorundImageChanged(object p_sender, EventArgs e)
    {
        using (ColorPickerDialog dlg = new ColorPickerDialog() { Color = btnColor1.BackColor })
        {
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                btnColor1.BackColor = dlg.Color;
                btnColor1.BackgroundImage = BitmapTools.ControlSolidBitmap(btnColor1, dlg.Color);
                WorkingBrush.Color1 = dlg.Color;
                WorkingBrush.Color1Transparency = dlg.Color.A;
                this.RefreshPictureBox();
            }
        }
    }

    private void OnColor2BackgorundImageChanged(object p_sender, EventArgs e)
    {
        using (ColorPickerDialog dlg = new ColorPickerDialog() { Color = btnColor2.BackColor })
        {
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                btnColor2.BackColor = dlg.Color;
                btnColor2.BackgroundImage = BitmapTools.ControlSolidBitmap(btnColor2, dlg.Color);
                WorkingBrush.Color2 = dlg.Color;
                WorkingBrush.Color2Transparency = dlg.Color.A;
                this.RefreshPictureBox();
            }
        }
    }

    private void OnGradientOrientationChanged(object p_sender, EventArgs e)
    {
        WorkingBrush.GradientOrientation = (GradientModeType)cboGradientOrientation.SelectedIndex;
        this.RefreshPictureBox();
    }

    private void OnHatchStyleChanged(object p_sender, EventArgs e)
    {
        WorkingBrush.HatchStyle = MessageHelper.TryToEnum<HatchStyleType>(cboHatchStyle.Text);
        this.RefreshPictureBox();
    }

    private void OnPenDashStyleChanged(object p_sender, decimal e)
    {
        WorkingBrush.PenWidth = (float)penWidthSelector.GetValue();
        this.RefreshPictureBox();
    }

    private void BackgroundImageTest(object p_sender, EventArgs e)
    {
        Image image = BitmapTools.ShowBackgroundImage(btnLoadImage, !(target == BackgroundTarget.Chart), 100L);
        if (image != null)
        {
            OriginalImage = image;
            PreviewImage = btnLoadImage.BackgroundImage;

            if (target == BackgroundTarget.Chart)
            {
                Settings.Chart_BackgroundImage = OriginalImage;
            }
            else if (target == BackgroundTarget.Tag4Col)
            {
                Node.BackgroundImage = OriginalImage;
            }
            this.RefreshPanel();
        }
    }

    private void OnBacgroundTemplateIdChanged(object p_sender, EventArgs e)
    {
        BackgroundTemplate template = MessageHelper.TryToEnum<BackgroundTemplate>(cboStockTemplate.Text);
        btnStockPreview.BackgroundImage = Settings.GetBackgroundTemplateImage(template);

        if (target == BackgroundTarget.Chart)
        {
            Settings.Chart_BackgroundStock = template;
        }
        else if (target == BackgroundTarget.Tag4Col)
        {
            Node.BackgroundStock = template;
        }
        this.RefreshPanel();
    }

    private void HierarchyDesignerDialog_FormClosing(object p_sender, FormClosingEventArgs e)
    {
        Settings.OnBrushDesign = false;
    }

    protected override void Dispose(bool disposing) {
		if (disposing && (this.components != null)) {
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent() {
        this.btnCancel = new FlatButton();
        this.btnOK = new FlatButton();
        this.pnlBrush = new BorderedPanel();
        this.btnBrushPreview = new Button();
        this.cboBrushType = new ComboBox();
        this.pnlBrushDetails = new BorderedPanel();
        this.cboHatchStyle = new HatchStyleBox();
        this.penWidthSelector = new PenWidthSelector();
        this.btnColor2 = new Button();
        this.lblColor1 = new Label();
        this.btnColor1 = new Button();
        this.lblColor2 = new Label();
        this.lblGradientOrientation = new Label();
        this.cboGradientOrientation = new ComboBox();
        this.lblPenWidth = new Label();
        this.lblHatchStyle = new Label();
        this.lblBrushType = new Label();
        this.rdoSolid = new RadioButton();
        this.pnlImage = new BorderedPanel();
        this.btnLoadImage = new Button();
        this.pnlStock = new BorderedPanel();
        this.btnStockPreview = new Button();
        this.cboStockTemplate = new ComboBox();
        this.lblStockTemplate = new Label();
        this.rdoImage = new RadioButton();
        this.rdoStock = new RadioButton();
        this.rdoAuto = new RadioButton();
        this.pnlAuto = new BorderedPanel();
        ((System.ComponentModel.ISupportInitialize)this.Errors).BeginInit();
        this.BottomPanel.SuspendLayout();
        this.pnlBrush.SuspendLayout();
        this.pnlBrushDetails.SuspendLayout();
        this.pnlImage.SuspendLayout();
        this.pnlStock.SuspendLayout();
        this.SuspendLayout();
        // 
        // BottomPanel
        // 
        this.BottomPanel.Controls.Add(this.btnOK);
        this.BottomPanel.Controls.Add(this.btnCancel);
        this.BottomPanel.Location = new System.Drawing.Point(0, 574);
        this.BottomPanel.Size = new System.Drawing.Size(431, 52);
        // 
        // btnCancel
        // 
        this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.btnCancel.Location = new System.Drawing.Point(233, 17);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new System.Drawing.Size(104, 23);
        this.btnCancel.TabIndex = 3;
        this.btnCancel.Text = "CancelButton";
        this.btnCancel.Click += new EventHandler(Button2_OnClick);
        // 
        // btnOK
        // 
        this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.btnOK.Location = new System.Drawing.Point(99, 17);
        this.btnOK.Name = "btnOK";
        this.btnOK.Size = new System.Drawing.Size(104, 23);
        this.btnOK.TabIndex = 2;
        this.btnOK.Text = "OKButton";
        this.btnOK.Click += new EventHandler(Button1_OnClick);
        // 
        // pnlBrush
        // 
        this.pnlBrush.SetPanelColor(System.Drawing.SystemColors.Control);
        this.pnlBrush.SetGradientColor(System.Drawing.Color.WhiteSmoke);
        this.pnlBrush.SetBorderStyle(BorderedPanel.PanelBorderStyle.Solid);
        this.pnlBrush.SetBorderColor(System.Drawing.Color.Black);
        this.pnlBrush.SetBorderWidth(1F);
        this.pnlBrush.Controls.Add(this.btnBrushPreview);
        this.pnlBrush.Controls.Add(this.cboBrushType);
        this.pnlBrush.Controls.Add(this.pnlBrushDetails);
        this.pnlBrush.Controls.Add(this.lblBrushType);
        this.pnlBrush.SetHighlightColor(System.Drawing.Color.White);
        this.pnlBrush.SetPanelImage((System.Drawing.Image)(null));
        this.pnlBrush.SetCaption("UserControlLightBackground");
        this.pnlBrush.Location = new System.Drawing.Point(45, 9);
        this.pnlBrush.Margin = new System.Windows.Forms.Padding(0);
        this.pnlBrush.Name = "pnlBrush";
        this.pnlBrush.Padding = new System.Windows.Forms.Padding(20);
        this.pnlBrush.SetRounded(false);
        this.pnlBrush.SetCornerRadius(10);
        this.pnlBrush.SetShadowColor(System.Drawing.Color.DarkGray);
        this.pnlBrush.SetShadowVisible(false);
        this.pnlBrush.SetShadowDepth(3);
        this.pnlBrush.Size = new System.Drawing.Size(345, 260);
        this.pnlBrush.TabIndex = 18;
        // 
        // btnBrushPreview
        // 
        this.btnBrushPreview.Enabled = false;
        this.btnBrushPreview.Location = new System.Drawing.Point(2, 185);
        this.btnBrushPreview.Margin = new System.Windows.Forms.Padding(0);
        this.btnBrushPreview.Name = "btnBrushPreview";
        this.btnBrushPreview.Size = new System.Drawing.Size(64, 64);
        this.btnBrushPreview.TabIndex = 72;
        this.btnBrushPreview.Text = "CUR";
        this.btnBrushPreview.UseVisualStyleBackColor = true;
        // 
        // cboBrushType
        // 
        this.cboBrushType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cboBrushType.FormattingEnabled = true;
        this.cboBrushType.Items.AddRange(new object[] {
            "Solid",
            "Gradient",
            "Whole",
            "Hatch"});
        this.cboBrushType.Location = new System.Drawing.Point(134, 18);
        this.cboBrushType.Name = "cboBrushType";
        this.cboBrushType.Size = new System.Drawing.Size(150, 21);
        this.cboBrushType.TabIndex = 69;
        this.cboBrushType.SelectedIndexChanged += new System.EventHandler(this.OnBrushDesignChanged);
        // 
        // pnlBrushDetails
        // 
        this.pnlBrushDetails.SetPanelColor(System.Drawing.SystemColors.Control);
        this.pnlBrushDetails.SetGradientColor(System.Drawing.Color.WhiteSmoke);
        this.pnlBrushDetails.SetBorderStyle(BorderedPanel.PanelBorderStyle.Solid);
        this.pnlBrushDetails.SetBorderColor(System.Drawing.Color.Black);
        this.pnlBrushDetails.SetBorderWidth(1F);
        this.pnlBrushDetails.Controls.Add(this.cboHatchStyle);
        this.pnlBrushDetails.Controls.Add(this.penWidthSelector);
        this.pnlBrushDetails.Controls.Add(this.btnColor2);
        this.pnlBrushDetails.Controls.Add(this.lblColor1);
        this.pnlBrushDetails.Controls.Add(this.btnColor1);
        this.pnlBrushDetails.Controls.Add(this.lblColor2);
        this.pnlBrushDetails.Controls.Add(this.lblGradientOrientation);
        this.pnlBrushDetails.Controls.Add(this.cboGradientOrientation);
        this.pnlBrushDetails.Controls.Add(this.lblPenWidth);
        this.pnlBrushDetails.Controls.Add(this.lblHatchStyle);
        this.pnlBrushDetails.SetHighlightColor(System.Drawing.Color.White);
        this.pnlBrushDetails.SetPanelImage((System.Drawing.Image)(null));
        this.pnlBrushDetails.SetCaption("UserControlBackground");
        this.pnlBrushDetails.Location = new System.Drawing.Point(70, 43);
        this.pnlBrushDetails.Margin = new System.Windows.Forms.Padding(0);
        this.pnlBrushDetails.Name = "pnlBrushDetails";
        this.pnlBrushDetails.Padding = new System.Windows.Forms.Padding(20);
        this.pnlBrushDetails.SetRounded(false);
        this.pnlBrushDetails.SetCornerRadius(10);
        this.pnlBrushDetails.SetShadowColor(System.Drawing.Color.DarkGray);
        this.pnlBrushDetails.SetShadowVisible(false);
        this.pnlBrushDetails.SetShadowDepth(3);
        this.pnlBrushDetails.Size = new System.Drawing.Size(267, 205);
        this.pnlBrushDetails.TabIndex = 18;
        // 
        // cboHatchStyle
        // 
        this.cboHatchStyle.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
        this.cboHatchStyle.FormattingEnabled = true;
        this.cboHatchStyle.Items.AddRange(new object[] {
            "BackwardDiagonal",
            "Cross",
            "DarkDownwardDiagonal",
            "DarkHorizontal",
            "DarkUpwardDiagonal",
            "DarkVertical",
            "DashedDownwardDiagonal",
            "DashedHorizontal",
            "DashedUpwardDiagonal",
            "DashedVertical",
            "DiagonalBrick",
            "DiagonalCross",
            "Divot",
            "DottedDiamond",
            "DottedGrid",
            "ForwardDiagonal",
            "Horizontal",
            "HorizontalBrick",
            "LargeCheckerBoard",
            "LargeConfetti",
            "LargeGrid",
            "LightDownwardDiagonal",
            "LightHorizontal",
            "LightUpwardDiagonal",
            "LightVertical",
            "Max",
            "Min",
            "NarrowHorizontal",
            "NarrowVertical",
            "OutlinedDiamond",
            "Percent05",
            "Percent10",
            "Percent20",
            "Percent25",
            "Percent30",
            "Percent40",
            "Percent50",
            "Percent60",
            "Percent70",
            "Percent75",
            "Percent80",
            "Percent90",
            "Plaid",
            "Shingle",
            "SmallCheckerBoard",
            "SmallConfetti",
            "SmallGrid",
            "SolidDiamond",
            "Sphere",
            "Trellis",
            "Vertical",
            "Wave",
            "Weave",
            "WideDownwardDiagonal",
            "WideUpwardDiagonal",
            "ZigZag"});
        this.cboHatchStyle.Location = new System.Drawing.Point(88, 137);
        this.cboHatchStyle.Name = "cboHatchStyle";
        this.cboHatchStyle.Size = new System.Drawing.Size(150, 21);
        this.cboHatchStyle.TabIndex = 70;
        this.cboHatchStyle.SelectedIndexChanged += new System.EventHandler(this.OnHatchStyleChanged);
        // 
        // penWidthSelector
        // 
        this.penWidthSelector.BackColor = System.Drawing.Color.Transparent;
        this.penWidthSelector.SetBorderColor(System.Drawing.SystemColors.ActiveBorder);
        this.penWidthSelector.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.penWidthSelector.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(125)))), ((int)(((byte)(123)))));
        this.penWidthSelector.SetTickCount(6);
        this.penWidthSelector.Location = new System.Drawing.Point(82, 159);
        this.penWidthSelector.Margin = new System.Windows.Forms.Padding(0);
        this.penWidthSelector.SetMaximum(5);
        this.penWidthSelector.SetMinimum(1);
        this.penWidthSelector.Name = "penWidthSelector";
        this.penWidthSelector.SetTrackSize(new System.Drawing.Size(163, 47));
        this.penWidthSelector.TabIndex = 80;
        this.penWidthSelector.SetTrackColor(System.Drawing.Color.OliveDrab);
        this.penWidthSelector.SetTrackHeight(4);
        this.penWidthSelector.SetThumbColor(System.Drawing.Color.OliveDrab);
        this.penWidthSelector.SetThumbSize(new System.Drawing.Size(16, 16));
        this.penWidthSelector.SetTickColor(System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(93)))), ((int)(((byte)(90))))));
        this.penWidthSelector.SetBorderWidth(3);
        this.penWidthSelector.SetValue(5);
        this.penWidthSelector.AddValueChanged(new DecimalChangedHandler(this.OnPenDashStyleChanged));
        // 
        // btnColor2
        // 
        this.btnColor2.Location = new System.Drawing.Point(174, 44);
        this.btnColor2.Name = "btnColor2";
        this.btnColor2.Size = new System.Drawing.Size(64, 64);
        this.btnColor2.TabIndex = 71;
        this.btnColor2.Text = "CUR";
        this.btnColor2.UseVisualStyleBackColor = true;
        this.btnColor2.Click += new System.EventHandler(this.OnColor2BackgorundImageChanged);
        // 
        // lblColor1
        // 
        this.lblColor1.AutoSize = true;
        this.lblColor1.Location = new System.Drawing.Point(21, 28);
        this.lblColor1.Name = "lblColor1";
        this.lblColor1.Size = new System.Drawing.Size(40, 13);
        this.lblColor1.TabIndex = 68;
        this.lblColor1.Text = "Color1";
        // 
        // btnColor1
        // 
        this.btnColor1.Location = new System.Drawing.Point(24, 44);
        this.btnColor1.Name = "btnColor1";
        this.btnColor1.Size = new System.Drawing.Size(64, 64);
        this.btnColor1.TabIndex = 71;
        this.btnColor1.Text = "CUR";
        this.btnColor1.UseVisualStyleBackColor = true;
        this.btnColor1.Click += new System.EventHandler(this.OnColor1BackgorundImageChanged);
        // 
        // lblColor2
        // 
        this.lblColor2.AutoSize = true;
        this.lblColor2.Location = new System.Drawing.Point(171, 28);
        this.lblColor2.Name = "lblColor2";
        this.lblColor2.Size = new System.Drawing.Size(40, 13);
        this.lblColor2.TabIndex = 68;
        this.lblColor2.Text = "Color2";
        // 
        // lblGradientOrientation
        // 
        this.lblGradientOrientation.AutoSize = true;
        this.lblGradientOrientation.Location = new System.Drawing.Point(21, 114);
        this.lblGradientOrientation.Name = "lblGradientOrientation";
        this.lblGradientOrientation.Size = new System.Drawing.Size(58, 13);
        this.lblGradientOrientation.TabIndex = 68;
        this.lblGradientOrientation.Text = "GradientOri";
        // 
        // cboGradientOrientation
        // 
        this.cboGradientOrientation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cboGradientOrientation.FormattingEnabled = true;
        this.cboGradientOrientation.Items.AddRange(new object[] {
            "Horizontal",
            "Vertical",
            "BackwardDiagonal",
            "ForwardDiagonal",
            "Inner",
            "Outer",
            "Diamond"});
        this.cboGradientOrientation.Location = new System.Drawing.Point(88, 111);
        this.cboGradientOrientation.Name = "cboGradientOrientation";
        this.cboGradientOrientation.Size = new System.Drawing.Size(150, 21);
        this.cboGradientOrientation.TabIndex = 69;
        this.cboGradientOrientation.SelectedIndexChanged += new System.EventHandler(this.OnGradientOrientationChanged);
        // 
        // lblPenWidth
        // 
        this.lblPenWidth.AutoSize = true;
        this.lblPenWidth.Location = new System.Drawing.Point(21, 168);
        this.lblPenWidth.Name = "lblPenWidth";
        this.lblPenWidth.Size = new System.Drawing.Size(57, 13);
        this.lblPenWidth.TabIndex = 68;
        this.lblPenWidth.Text = "PenDashStyle";
        // 
        // lblHatchStyle
        // 
        this.lblHatchStyle.AutoSize = true;
        this.lblHatchStyle.Location = new System.Drawing.Point(21, 141);
        this.lblHatchStyle.Name = "lblHatchStyle";
        this.lblHatchStyle.Size = new System.Drawing.Size(62, 13);
        this.lblHatchStyle.TabIndex = 68;
        this.lblHatchStyle.Text = "Hatch";
        // 
        // lblBrushType
        // 
        this.lblBrushType.AutoSize = true;
        this.lblBrushType.Location = new System.Drawing.Point(67, 21);
        this.lblBrushType.Name = "lblBrushType";
        this.lblBrushType.Size = new System.Drawing.Size(61, 13);
        this.lblBrushType.TabIndex = 68;
        this.lblBrushType.Text = "DesignType";
        // 
        // rdoSolid
        // 
        this.rdoSolid.Checked = true;
        this.rdoSolid.Location = new System.Drawing.Point(33, 9);
        this.rdoSolid.Name = "rdoSolid";
        this.rdoSolid.Size = new System.Drawing.Size(80, 24);
        this.rdoSolid.TabIndex = 19;
        this.rdoSolid.TabStop = true;
        this.rdoSolid.Text = "Solid";
        this.rdoSolid.UseVisualStyleBackColor = true;
        this.rdoSolid.CheckedChanged += new System.EventHandler(this.OnBackgroundTypeChanged);
        // 
        // pnlImage
        // 
        this.pnlImage.SetPanelColor(System.Drawing.SystemColors.Control);
        this.pnlImage.SetGradientColor(System.Drawing.Color.WhiteSmoke);
        this.pnlImage.SetBorderStyle(BorderedPanel.PanelBorderStyle.Solid);
        this.pnlImage.SetBorderColor(System.Drawing.Color.Black);
        this.pnlImage.SetBorderWidth(1F);
        this.pnlImage.Controls.Add(this.btnLoadImage);
        this.pnlImage.SetHighlightColor(System.Drawing.Color.White);
        this.pnlImage.Enabled = false;
        this.pnlImage.SetPanelImage((System.Drawing.Image)(null));
        this.pnlImage.SetCaption("UserControlBackground");
        this.pnlImage.Location = new System.Drawing.Point(45, 284);
        this.pnlImage.Margin = new System.Windows.Forms.Padding(0);
        this.pnlImage.Name = "pnlImage";
        this.pnlImage.Padding = new System.Windows.Forms.Padding(20);
        this.pnlImage.SetRounded(false);
        this.pnlImage.SetCornerRadius(10);
        this.pnlImage.SetShadowColor(System.Drawing.Color.DarkGray);
        this.pnlImage.SetShadowVisible(false);
        this.pnlImage.SetShadowDepth(3);
        this.pnlImage.Size = new System.Drawing.Size(345, 109);
        this.pnlImage.TabIndex = 18;
        // 
        // btnLoadImage
        // 
        this.btnLoadImage.Location = new System.Drawing.Point(70, 32);
        this.btnLoadImage.Margin = new System.Windows.Forms.Padding(0);
        this.btnLoadImage.Name = "btnLoadImage";
        this.btnLoadImage.Size = new System.Drawing.Size(64, 64);
        this.btnLoadImage.TabIndex = 71;
        this.btnLoadImage.Text = "CUR";
        this.btnLoadImage.UseVisualStyleBackColor = true;
        this.btnLoadImage.Click += new System.EventHandler(this.BackgroundImageTest);
        // 
        // pnlStock
        // 
        this.pnlStock.SetPanelColor(System.Drawing.SystemColors.Control);
        this.pnlStock.SetGradientColor(System.Drawing.Color.WhiteSmoke);
        this.pnlStock.SetBorderStyle(BorderedPanel.PanelBorderStyle.Solid);
        this.pnlStock.SetBorderColor(System.Drawing.Color.Black);
        this.pnlStock.SetBorderWidth(1F);
        this.pnlStock.Controls.Add(this.btnStockPreview);
        this.pnlStock.Controls.Add(this.cboStockTemplate);
        this.pnlStock.Controls.Add(this.lblStockTemplate);
        this.pnlStock.SetHighlightColor(System.Drawing.Color.White);
        this.pnlStock.Enabled = false;
        this.pnlStock.SetPanelImage((System.Drawing.Image)(null));
        this.pnlStock.SetCaption("模板");
        this.pnlStock.Location = new System.Drawing.Point(45, 409);
        this.pnlStock.Margin = new System.Windows.Forms.Padding(0);
        this.pnlStock.Name = "pnlStock";
        this.pnlStock.Padding = new System.Windows.Forms.Padding(20);
        this.pnlStock.SetRounded(false);
        this.pnlStock.SetCornerRadius(10);
        this.pnlStock.SetShadowColor(System.Drawing.Color.DarkGray);
        this.pnlStock.SetShadowVisible(false);
        this.pnlStock.SetShadowDepth(3);
        this.pnlStock.Size = new System.Drawing.Size(345, 107);
        this.pnlStock.TabIndex = 18;
        // 
        // btnStockPreview
        // 
        this.btnStockPreview.Enabled = false;
        this.btnStockPreview.Location = new System.Drawing.Point(278, 27);
        this.btnStockPreview.Margin = new System.Windows.Forms.Padding(0);
        this.btnStockPreview.Name = "btnStockPreview";
        this.btnStockPreview.Size = new System.Drawing.Size(64, 64);
        this.btnStockPreview.TabIndex = 71;
        this.btnStockPreview.UseVisualStyleBackColor = true;
        this.btnStockPreview.Click += new System.EventHandler(this.BackgroundImageTest);
        // 
        // cboStockTemplate
        // 
        this.cboStockTemplate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cboStockTemplate.FormattingEnabled = true;
        this.cboStockTemplate.Items.AddRange(new object[] {
            "不设置",
            "空白2",
            "浅色磨砂玻璃片背景",
            "磨砂玻璃背景",
            "漂亮的橙色背景",
            "润土",
            "皮革",
            "水平白板背景",
            "水平绿板背景",
            "条纹纸",
            "新闻纸",
            "纸板"});
        this.cboStockTemplate.Location = new System.Drawing.Point(125, 28);
        this.cboStockTemplate.Name = "cboStockTemplate";
        this.cboStockTemplate.Size = new System.Drawing.Size(150, 21);
        this.cboStockTemplate.TabIndex = 69;
        this.cboStockTemplate.SelectedIndexChanged += new System.EventHandler(this.OnBacgroundTemplateIdChanged);
        // 
        // lblStockTemplate
        // 
        this.lblStockTemplate.AutoSize = true;
        this.lblStockTemplate.Location = new System.Drawing.Point(67, 31);
        this.lblStockTemplate.Name = "lblStockTemplate";
        this.lblStockTemplate.Size = new System.Drawing.Size(35, 13);
        this.lblStockTemplate.TabIndex = 68;
        this.lblStockTemplate.Text = "模板";
        // 
        // rdoImage
        // 
        this.rdoImage.Location = new System.Drawing.Point(33, 284);
        this.rdoImage.Name = "rdoImage";
        this.rdoImage.Size = new System.Drawing.Size(80, 23);
        this.rdoImage.TabIndex = 20;
        this.rdoImage.Text = "Solid";
        this.rdoImage.UseVisualStyleBackColor = true;
        this.rdoImage.CheckedChanged += new System.EventHandler(this.OnBackgroundTypeChanged);
        // 
        // rdoStock
        // 
        this.rdoStock.Location = new System.Drawing.Point(33, 407);
        this.rdoStock.Name = "rdoStock";
        this.rdoStock.Size = new System.Drawing.Size(80, 23);
        this.rdoStock.TabIndex = 21;
        this.rdoStock.Text = "Solid";
        this.rdoStock.UseVisualStyleBackColor = true;
        this.rdoStock.CheckedChanged += new System.EventHandler(this.OnBackgroundTypeChanged);
        // 
        // rdoAuto
        //
        this.rdoAuto.Location = new System.Drawing.Point(33, 533);
        this.rdoAuto.Name = "rdoAuto";
        this.rdoAuto.Size = new System.Drawing.Size(80, 22);
        this.rdoAuto.TabIndex = 21;
        this.rdoAuto.Text = "Auto";
        this.rdoAuto.UseVisualStyleBackColor = true;
        this.rdoAuto.CheckedChanged += new System.EventHandler(this.OnBackgroundTypeChanged);
        // 
        // pnlAuto
        // 
        this.pnlAuto.SetPanelColor(System.Drawing.SystemColors.Control);
        this.pnlAuto.SetGradientColor(System.Drawing.Color.WhiteSmoke);
        this.pnlAuto.SetBorderStyle(BorderedPanel.PanelBorderStyle.Solid);
        this.pnlAuto.SetBorderColor(System.Drawing.Color.Black);
        this.pnlAuto.SetBorderWidth(1F);
        this.pnlAuto.SetHighlightColor(System.Drawing.Color.White);
        this.pnlAuto.Enabled = false;
        this.pnlAuto.SetPanelImage((System.Drawing.Image)(null));
        this.pnlAuto.SetCaption("不设置");
        this.pnlAuto.Location = new System.Drawing.Point(45, 533);
        this.pnlAuto.Margin = new System.Windows.Forms.Padding(0);
        this.pnlAuto.Name = "pnlAuto";
        this.pnlAuto.Padding = new System.Windows.Forms.Padding(20);
        this.pnlAuto.SetRounded(false);
        this.pnlAuto.SetCornerRadius(10);
        this.pnlAuto.SetShadowColor(System.Drawing.Color.DarkGray);
        this.pnlAuto.SetShadowVisible(false);
        this.pnlAuto.SetShadowDepth(3);
        this.pnlAuto.Size = new System.Drawing.Size(345, 31);
        this.pnlAuto.TabIndex = 18;
        // 
        // BackgroundDesignerDialog
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.btnCancel;
        this.ClientSize = new System.Drawing.Size(431, 626);
        this.Controls.Add(this.pnlStock);
        this.Controls.Add(this.pnlAuto);
        this.Controls.Add(this.pnlImage);
        this.Controls.Add(this.pnlBrush);
        this.Controls.Add(this.rdoSolid);
        this.Controls.Add(this.rdoImage);
        this.Controls.Add(this.rdoAuto);
        this.Controls.Add(this.rdoStock);
        this.MinimizeBox = false;
        this.Name = "BackgroundDesignerDialog";
        this.ShowIcon = false;
        this.Tag = "U4";
        this.Text = "Chart Background Designer";
        this.TopMost = true;
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.HierarchyDesignerDialog_FormClosing);
        this.Load += new System.EventHandler(this.LoadProperties);
        this.Controls.SetChildIndex(this.BottomPanel, 0);
        this.Controls.SetChildIndex(this.rdoStock, 0);
        this.Controls.SetChildIndex(this.rdoAuto, 0);
        this.Controls.SetChildIndex(this.rdoImage, 0);
        this.Controls.SetChildIndex(this.rdoSolid, 0);
        this.Controls.SetChildIndex(this.pnlBrush, 0);
        this.Controls.SetChildIndex(this.pnlImage, 0);
        this.Controls.SetChildIndex(this.pnlAuto, 0);
        this.Controls.SetChildIndex(this.pnlStock, 0);
        ((System.ComponentModel.ISupportInitialize)this.Errors).EndInit();
        this.BottomPanel.ResumeLayout(false);
        this.pnlBrush.ResumeLayout(false);
        this.pnlBrush.PerformLayout();
        this.pnlBrushDetails.ResumeLayout(false);
        this.pnlBrushDetails.PerformLayout();
        this.pnlImage.ResumeLayout(false);
        this.pnlStock.ResumeLayout(false);
        this.pnlStock.PerformLayout();
        this.ResumeLayout(false);

	}
}
