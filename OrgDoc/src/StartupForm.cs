/*
 * Invisible startup form: on load it shows a splash, registers itself with MessageHelper, then
 * opens a window for the command-line path, reporting an error and exiting if that returns null.
 */
using System;
using System.Windows.Forms;

public sealed class StartupForm : Form {

    public AboutForm Splash;
    private System.ComponentModel.IContainer components;

    public StartupForm() {
        InitializeComponent();
    }

    private void StartupForm_Load(object sender, EventArgs e) { // 初期化.
        // 起動中のウィンドウを表示.
        Splash = new AboutForm(true);
        Splash.Show();
        // Processes pending messages so the splash can paint before the work below.
        Application.DoEvents();
        MessageHelper.Startup = this;
        string[] args = Environment.GetCommandLineArgs();
        string path = "";
        if (args.Length > 1) {
            // Element 0 is the executable, so "app.exe a b" yields "b", and no arguments leave an
            // empty path.
            if (args.Length == 2)
                path = args[1];
            else
                path = args[2];
        }
        // 文書要素の取得.
        if (MessageHelper.OpenWindow(path) == null) {
            MessageHelper.ShowError("処理に失敗しました。");
            MessageHelper.MessageBoxInformation("正常起動後、アプリケーションを起動しなおしてください。");
            Application.Exit();
        }
    }

    protected override void Dispose(bool disposing) {
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    private void InitializeComponent() {
        this.SuspendLayout();
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.Red;
        this.ClientSize = new System.Drawing.Size(0, 0);
        this.ControlBox = false;
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "ClosedForm";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
        this.Load += new System.EventHandler(this.StartupForm_Load);
        this.ResumeLayout(false);
    }

}
