using System.Collections.Generic;
using System.Windows;
using System.Windows.Interop;

namespace Unifo.Controls.Html
{
    /// <summary>
    /// Asks for an image to insert into the notes: its address (typed, or chosen from a file
    /// starting in the document's working directory), link, texts, sizes, spacing, border and
    /// alignment. GetImageOptions returns them after OK.
    /// </summary>
    public sealed partial class ImageDialog : Window
    {
        private readonly MainForm mainForm;
        private readonly ImageOptions options;

        /// <summary>
        /// Creates the dialog for the notes of mainForm's document.
        /// </summary>
        public ImageDialog(MainForm mainForm)
        {
            this.InitializeComponent();
            this.mainForm = mainForm;
            this.alignmentBox.ItemsSource = new List<ImageAlignment>()
                {
                    ImageAlignment.NotSet,
                    ImageAlignment.Left,
                    ImageAlignment.Right,
                    ImageAlignment.Top,
                    ImageAlignment.Middle,
                    ImageAlignment.Bottom
                };
            this.options = new ImageOptions();
            this.options.ImageUrl = string.Empty;
            this.options.LinkUrl = string.Empty;
            this.options.AltText = string.Empty;
            this.options.TitleText = string.Empty;
            this.options.Alignment = ImageAlignment.NotSet;
            this.DataContext = this.options;
            this.browseButton.Click += new RoutedEventHandler(this.Browse_Click);
            this.okButton.Click += new RoutedEventHandler(this.Ok_Click);
            this.cancelButton.Click += new RoutedEventHandler(this.No_Click);
        }

        /// <summary>
        /// The image settings as entered.
        /// </summary>
        public ImageOptions GetImageOptions()
        {
            return this.options;
        }

        private void Browse_Click(object sender, RoutedEventArgs e)
        {
            e.Handled = true;
            Microsoft.Win32.OpenFileDialog dialog = new Microsoft.Win32.OpenFileDialog();
            if (this.mainForm != null && !string.IsNullOrEmpty(this.mainForm.WorkingDirectory))
            {
                dialog.InitialDirectory = this.mainForm.WorkingDirectory;
            }
            if (dialog.ShowDialog(this) == true)
            {
                this.options.ImageUrl = dialog.FileName;
                this.DataContext = null;
                this.DataContext = this.options;
            }
        }

        private void No_Click(object sender, RoutedEventArgs e)
        {
            e.Handled = true;
            this.Close();
        }

        private void Ok_Click(object sender, RoutedEventArgs e)
        {
            e.Handled = true;
            // DialogResult can be set only while the window runs modally.
            if (ComponentDispatcher.IsThreadModal)
            {
                this.DialogResult = true;
            }
            this.Close();
        }
    }
}
