/*
 * Shows a maximize or restore image scaled to fill the control, chosen by the isExpanded flag, and
 * switches another control between its own place and filling a host control. ToggleHostedControl
 * saves the target's position, parent, dock and anchor on expand, moves the target into the host
 * if needed, and restores these on the next call. The saved fields are shared only between those
 * two branches, so expanding must come before restoring. Single mode only changes the host form's
 * WindowState and leaves the flag alone.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

public sealed class OverlayPanel : UserControl
{
    /// <summary>
    /// アイコンが最大化かどうか
    /// </summary>
    internal bool isExpanded;

    #region パラメータ保持用

    /// <summary>
    /// Written only by the expand branch of ToggleHostedControl and read by its restore branch.
    /// </summary>
    Point savedLocation;
    DockStyle savedDock;
    AnchorStyles savedAnchor;
    Rectangle savedBounds;
    Control savedParent;

    Point savedHostLocation;
    /// <summary>
    /// The host's client area when expanded; restore compares it with the current size to scale
    /// savedBounds.
    /// </summary>
    Rectangle savedHostClientRect;

    #endregion
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    public OverlayPanel()
    {
        // This call is required by the Windows.Forms Designer.
        InitializeComponent();
    }



    protected override CreateParams CreateParams
    {
        get
        {
            CreateParams cp = base.CreateParams;
            // Adds bit 0x20 to the extended window style before the handle is created; it works
            // together with the empty background override.
            cp.ExStyle |= 0x20;
            return cp;
        }
    }



    /// <summary>
    /// Left empty so no background is filled and the parent's drawing beneath stays visible; only
    /// OnIconPaint draws.
    /// </summary>
    protected override void OnPaintBackground(PaintEventArgs e)
    {
    }



    /// <summary>
    /// 自分の位置・サイズの範囲を親に再描画指示
    /// </summary>
    protected void InvalidateParentRegion()
    {
        if (Parent == null)
        {
            return;
        }
        // Location is in the parent's client coordinates, so this rectangle covers exactly this
        // control there; true also invalidates the parent's child controls.
        Rectangle rect = new Rectangle(Location, Size);
        Parent.Invalidate(rect, true);
    }



    /// <summary>
    /// 最大化／通常表示を返す
    /// </summary>
    /// <returns>最大化フラグ</returns>
    public bool GetIsExpanded()
    {
        return this.isExpanded;
    }

    /// <summary>
    /// 最大化／通常表示を設定する
    /// </summary>
    /// <param name="max">最大化フラグ</param>
    public void SetIsExpanded(bool max)
    {
        isExpanded = max;
    }

    /// <summary>
    /// 最大化／通常表示を変更する
    /// </summary>
    /// <param name="myControl">サイズ変更を行うオブジェクト</param>
    /// <param name="targetControl">さいだい表示と通常表示を切り分けるフォーム</param>
    /// <param name="isSingle">シングル表示かどうか</param>
    public void ToggleHostedControl(Control myControl, Control targetControl, bool isSingle)
    {
        // With no host given, walks up targetControl's parents until one's type name matches the
        // resource string, then uses that ancestor's second child as host.
        if (myControl == null)
        {
            myControl = targetControl;

            do
            {
                myControl = myControl.Parent;
            }
            while (myControl.GetType().Name != ResourceStrings.aix(152842231));

            myControl = myControl.Controls[1];
        }

        // Single mode returns before the flag flip at the end, so isExpanded must be updated
        // separately, for example with SetExpandedAndRefresh.
        if (isSingle)
        {
            if (isExpanded)
            {
                (myControl as Form).WindowState = FormWindowState.Normal;
                return;
            }
            (myControl as Form).WindowState = FormWindowState.Maximized;
            return;
        }

        if (this.isExpanded)
        {
            // 親が変わってたら戻す
            if (this.savedParent != myControl)
            {
                // Puts the target back under the parent recorded when it was expanded.
                myControl.Controls.Remove(targetControl);
                this.savedParent.Controls.Add(targetControl);
            }

            targetControl.BringToFront();

            // サイズが変わってたら補正する
            if (this.savedHostClientRect != myControl.ClientRectangle)
            {
                float dx = 0;
                float dy = 0;
                float dw = 0;
                float dh = 0;

                if (this.savedHostClientRect != myControl.ClientRectangle)
                {
                    // dw and dh are how much the host shrank; saved 800x600, now 1000x700 gives dw
                    // -200, so a saved width of 400 becomes 400*(1+200/400)=600, i.e. width minus
                    // dw.
                    dw = (float)this.savedHostClientRect.Width - (float)myControl.ClientRectangle.Width;
                    dh = (float)this.savedHostClientRect.Height - (float)myControl.ClientRectangle.Height;
                }

                this.savedBounds = new Rectangle(
                    (int)((float)this.savedBounds.X * (1.0f - (this.savedLocation.X == 0 ? 0f : dx / (float)this.savedLocation.X))),
                    (int)((float)this.savedBounds.Y * (1.0f - (this.savedLocation.Y == 0 ? 0f : dy / (float)this.savedLocation.Y))),
                    (int)((float)this.savedBounds.Width * (1.0f - dw / (float)this.savedBounds.Width)),
                    (int)((float)this.savedBounds.Height * (1.0f - dh / (float)this.savedBounds.Height)));
            }

            // Dock and Anchor are restored after the bounds, so a restored Fill dock lets the
            // parent lay the control out again.
            targetControl.Location = savedLocation;
            targetControl.Bounds = savedBounds;
            targetControl.Dock = savedDock;
            targetControl.Anchor = savedAnchor;
        }
        else
        {
            // Records the target's layout before any change so the restore branch can undo it.
            savedLocation = targetControl.Location;
            savedBounds = targetControl.Bounds;
            savedParent = targetControl.Parent;
            if (this.savedParent != myControl)
            {
                savedParent.Controls.Remove(targetControl);
                myControl.Controls.Add(targetControl);
            }
            targetControl.BringToFront();
            savedHostLocation = myControl.Location;
            savedHostClientRect = myControl.ClientRectangle;
            savedDock = targetControl.Dock;
            savedAnchor = targetControl.Anchor;
            // Dock is cleared first, otherwise docking would override the bounds set next.
            targetControl.Dock = DockStyle.None;
            targetControl.Bounds = savedHostClientRect;
            targetControl.Location = new Point(0, 0);
            // A control that was filling its parent is anchored on all sides so it keeps following
            // host resizes while expanded.
            if (savedDock == DockStyle.Fill)
            {
                targetControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            }
        }
        // Flipped only in non-single mode; the next call takes the other branch.
        this.isExpanded = !(isExpanded);

        // Repaints now so the icon switches between maximize and restore images.
        this.Refresh();
    }



    /// <summary>
    /// 最大化／通常表示を変更する
    /// </summary>
    /// <param name="max">最大化フラグ</param>
    public void SetExpandedAndRefresh(bool max)
    {
        // Sets the flag and redraws the icon without moving any control.
        this.isExpanded = max;
        this.Refresh();
    }

    /// <summary>
    /// イメージ描画処理
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnIconPaint(object sender, PaintEventArgs e)
    {
        // Expanded shows the restore image, otherwise the maximize image, stretched to the
        // control's size.
        if (isExpanded)
        {
            e.Graphics.DrawImage(ImageResources.RestoreImage(), 0, 0, Width, Height);
            return;
        }

        e.Graphics.DrawImage(ImageResources.MaximizeImage(), 0, 0, Width, Height);
    }

    /// <summary>
    /// 現在のイメージを返す
    /// </summary>
    /// <returns>現在のイメージ</returns>
    public Image GetCurrentImage()
    {
        // Same choice as OnIconPaint, so callers get the image currently drawn.
        if (isExpanded == false)
        {
            return ImageResources.MaximizeImage();
        }
        return ImageResources.RestoreImage();
    }


    /// <summary>
    /// マウスが乗ったとき再描画を指示
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnIconMouseEnter(object sender, EventArgs e)
    {
        // Redraws immediately when the pointer enters.
        this.Refresh();
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        // components is only set if designer components were added; otherwise just the base
        // cleanup runs.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.SuspendLayout();
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.Transparent;
        this.Name = ResourceStrings.aix(152842221);
        this.Paint += new PaintEventHandler(this.OnIconPaint);
        this.MouseEnter += new EventHandler(this.OnIconMouseEnter);
        this.ResumeLayout(false);
    }

    #endregion
}
