using System;
using System.Windows.Forms;
using System.Drawing;
public sealed partial class DataClassPanel
{

    private MainForm mainForm;
    private global::Unifo.DataClass defaultData;
    private global::Unifo.DataClassData configData;
    private global::Unifo.DataClass currentData;
    private string configKey;
    //UserControl 重写 dispose 以清理组件列表。
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    private System.ComponentModel.IContainer components;
    //注意: 以下过程是 Windows 窗体设计器所必需的
    //可以使用 Windows 窗体设计器来修改它。
    //不要使用代码编辑器修改它。
    private PropertyGrid pg;
    private LinkLabel lb_clear;
    private Label label2;
    private LinkLabel lb_setdef;
    private void InitializeComponent()
    {
        this.pg = new System.Windows.Forms.PropertyGrid();
        this.lb_clear = new System.Windows.Forms.LinkLabel();
        this.label2 = new System.Windows.Forms.Label();
        this.lb_setdef = new System.Windows.Forms.LinkLabel();
        this.SuspendLayout();
        // 
        // pg
        // 
        this.pg.Dock = System.Windows.Forms.DockStyle.Fill;
        this.pg.LineColor = System.Drawing.Color.FromArgb(238, 244, 255);
        this.pg.Location = new System.Drawing.Point(0, 0);
        this.pg.Name = ResourceStrings.GetString(152856534);
        this.pg.Size = new System.Drawing.Size(223, 205);
        this.pg.TabIndex = 0;
        // 
        // lb_clear
        // 
        this.lb_clear.AutoSize = true;
        this.lb_clear.Location = new System.Drawing.Point(80, 6);
        this.lb_clear.Name = ResourceStrings.GetString(152848201);
        this.lb_clear.Size = new System.Drawing.Size(75, 13);
        this.lb_clear.TabIndex = 1;
        this.lb_clear.TabStop = true;
        this.lb_clear.Text = ResourceStrings.GetString(152853329);
        this.lb_clear.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lb_clear_LinkClicked);
        // 
        // label2
        // 
        this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        this.label2.BackColor = System.Drawing.Color.FromArgb(238, 244, 255);
        this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.label2.Font = new System.Drawing.Font(ResourceStrings.GetString(152857523), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label2.ForeColor = System.Drawing.Color.FromArgb(192, 64, 0);
        this.label2.Location = new System.Drawing.Point(81, 26);
        this.label2.Name = ResourceStrings.GetString(152848254);
        this.label2.Size = new System.Drawing.Size(142, 17);
        this.label2.TabIndex = 87;
        this.label2.Text = ResourceStrings.GetString(152866426);
        this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
        this.label2.Click += new System.EventHandler(this.label2_Click);
        // 
        // lb_setdef
        // 
        this.lb_setdef.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.lb_setdef.AutoSize = true;
        this.lb_setdef.Location = new System.Drawing.Point(178, 188);
        this.lb_setdef.Name = ResourceStrings.GetString(152848237);
        this.lb_setdef.Size = new System.Drawing.Size(41, 13);
        this.lb_setdef.TabIndex = 88;
        this.lb_setdef.TabStop = true;
        this.lb_setdef.Text = ResourceStrings.GetString(152874980);
        this.lb_setdef.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lb_setdef_LinkClicked);
        // 
        // DataClassPanel
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.lb_setdef);
        this.Controls.Add(this.label2);
        this.Controls.Add(this.lb_clear);
        this.Controls.Add(this.pg);
        this.Name = ResourceStrings.GetString(152848030);
        this.Size = new System.Drawing.Size(223, 205);
        this.Load += new System.EventHandler(this.ctlConfig_Load);
        this.ResumeLayout(false);
        this.PerformLayout();

    }
}
