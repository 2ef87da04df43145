/*
 * Static helpers behind the document's image, brush and list editing. They render brushes and
 * images into control-sized bitmaps, convert images to and from byte arrays (singly, in
 * dictionaries and in lists), and copy brush settings between HierarchyBrush and HBrush. The node
 * and tag save and load methods combine those converters to move each entry's background between
 * HierarchyNodes or HierarchyTags and a string-keyed HNode dictionary. Other methods let the user
 * pick and shrink a background image, reorder ListView rows, read tables from an Access database
 * file and check a table's id and parent id columns.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using Unifo;
using ZenviZo.Hierarchy;

internal sealed class BitmapTools {
    public static Bitmap ControlSolidBitmap(Control control, Color color) {
        return BitmapTools.BrushBitmap(control.Width, control.Height, new SolidBrush(color));
    }

    public static Bitmap SolidColorBitmap(int width, int height, Color color) {
        return BitmapTools.BrushBitmap(width, height, new SolidBrush(color));
    }

    public static Bitmap ControlBrushBitmap(Control control, Brush brush) {
        return BitmapTools.BrushBitmap(control.Width, control.Height, brush);
    }

    /// <summary>
    /// Layers three fills in order: white, then the image from ImageResources.bhk() stretched to
    /// the full size, then the brush over everything, so any transparency in the brush lets the
    /// image beneath show through.
    /// </summary>
    public static Bitmap BrushBitmap(int width, int height, Brush brush) {
        Bitmap bitmap          = new Bitmap(width, height);
        Graphics graph        = Graphics.FromImage(bitmap);
        graph.Clear(Color.White);
        graph.DrawImage(ImageResources.bhk(), 0, 0, width, height);
        graph.FillRectangle(brush, 0, 0, width, height);

        return bitmap;
    }

    /// <summary>
    /// A null brush gives null. Otherwise the drawing brush is built for a rectangle the size of
    /// the control, which matches the bitmap that ControlBrushBitmap then fills, before I_brushDraw
    /// is read.
    /// </summary>
    public static Bitmap HierarchyBrushBitmap(Control control, HierarchyBrush brush) {
        if (brush == null) {
            return null;
        }

        brush.P_UpdateBrush(false);
        brush.I_CreateDynamicBrush(new Rectangle(0, 0, control.Width, control.Height));

        return BitmapTools.ControlBrushBitmap(control, brush.I_brushDraw);
    }

    /// <summary>
    /// The HBrush settings go through HBrushToHierarchyBrush first, so a null HBrush gives a null
    /// bitmap.
    /// </summary>
    public static Bitmap HBrushBitmap(Control control, HBrush brush) {
        return BitmapTools.HierarchyBrushBitmap(control, BitmapTools.HBrushToHierarchyBrush(brush));
    }

    public static Bitmap ControlImageBitmap(Control control, Image img) {
        return BitmapTools.ScaledImageBitmap(control.Width, control.Height, img);
    }

    /// <summary>
    /// Stretches the image to exactly width by height with bicubic interpolation and does not keep
    /// the aspect ratio, so a 200×100 image drawn at 100×100 is squeezed horizontally. A null image
    /// gives null.
    /// </summary>
    public static Bitmap ScaledImageBitmap(int width, int height, Image img) {
        if (img == null) {
            return null;
        }

        Bitmap bitmap       = new Bitmap(width, height);
        Graphics graph     = Graphics.FromImage(bitmap);
        graph.CompositingQuality = CompositingQuality.HighQuality;
        graph.SmoothingMode      = SmoothingMode.HighQuality;
        graph.InterpolationMode  = InterpolationMode.HighQualityBicubic;
        graph.DrawImage(img, 0, 0, width, height);

        return bitmap;
    }

    public static Bitmap ScaledFileBitmap(int width, int height, string path) {
        Bitmap bitmap;

        using (Image image = Image.FromFile(path)) {
            bitmap = BitmapTools.ScaledImageBitmap(image.Width, image.Height, image);
        }

        return bitmap;
    }

    /// <summary>
    /// Copies the file's image into a new bitmap at its own size inside the using block, so the
    /// loaded image can be disposed and the file released while the copy is returned.
    /// </summary>
    public static Bitmap LoadBitmapFile(string path) {
        Bitmap bitmap;

        using (Image image = Image.FromFile(path)) {
            bitmap = BitmapTools.ScaledImageBitmap(image.Width, image.Height, image);
        }

        return bitmap;
    }

    /// <summary>
    /// 将Image类型转换为Byte类型
    /// </summary>
    public static byte[] ImageToBytes(Image image) {
        if (image == null) {
            return null;
        }

        byte[] buffer = null;

        using (MemoryStream ms = new MemoryStream()) {
            Bitmap bmp                    = new Bitmap(image);
            // PNG and icon sources are encoded as PNG. Every other format, for example BMP or GIF,
            // is re-encoded as JPEG, which stores no transparency.
            System.Drawing.Imaging.ImageFormat format = image.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Png) || image.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Icon) ? 
                                                        System.Drawing.Imaging.ImageFormat.Png : 
                                                        System.Drawing.Imaging.ImageFormat.Jpeg;
            bmp.Save(ms, format);
            buffer = ms.ToArray();
        }

        return buffer;
    }

    /// <summary>
    /// 将Byte类型转换为Image类型
    /// </summary>
    public static Image BytesToImage(byte[] byteImage) {
        if (byteImage == null) {
            return null;
        }

        Image image;

        // The stream stays open because the image reads from it for its whole lifetime.
        image = System.Drawing.Image.FromStream(new MemoryStream(byteImage));

        return image;
    }

    public static Dictionary<string, byte[]> ImageToBytesDictionary(Dictionary<string, Image> dict) {
        if (dict == null) {
            return null;
        }

        Dictionary<string, byte[]> newDict = null;

        // An empty dictionary gives null rather than an empty one. Each value goes through the
        // same PNG-or-JPEG choice as ImageToBytes.
        if (dict.Count > 0) {
            newDict = new Dictionary<string, byte[]>();

            foreach (KeyValuePair<string, Image> kvp in dict) {
                using (MemoryStream ms = new MemoryStream()) {
                    Bitmap bmp                    = new Bitmap(kvp.Value);
                    System.Drawing.Imaging.ImageFormat format = kvp.Value.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Png) || kvp.Value.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Icon) ? 
                                                                System.Drawing.Imaging.ImageFormat.Png : 
                                                                System.Drawing.Imaging.ImageFormat.Jpeg;
                    bmp.Save(ms, format);
                    newDict.Add(kvp.Key, ms.ToArray());
                }
            }
        }

        return newDict;
    }

    public static Dictionary<string, Image> BytesToImageDictionary(Dictionary<string, byte[]> dict) {
        if (dict == null) {
            return null;
        }

        // Even an empty input gets an empty dictionary back. Each image is decoded from its own
        // MemoryStream, the same way BytesToImage does it.
        Dictionary<string, Image> newDict = new Dictionary<string, Image>();

        foreach (KeyValuePair<string, byte[]> kvp in dict) {
            newDict.Add(kvp.Key, System.Drawing.Image.FromStream(new MemoryStream(kvp.Value)));
        }

        return newDict;
    }

    public static List<byte[]> ImageToBytesList(List<Image> list) {
        if (list == null) {
            return null;
        }

        List<byte[]> newList = null;

        // An empty list gives null. Otherwise the output has one entry per input, and null images
        // are kept as null so that positions match the source list.
        if (list.Count > 0) {
            newList = new List<byte[]>();

            foreach (Image img in list) {
                using (MemoryStream ms = new MemoryStream()) {
                    if (img == null) {
                        newList.Add(null);
                        continue;
                    }

                    Bitmap bmp                    = new Bitmap(img);
                    System.Drawing.Imaging.ImageFormat format = img.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Png) || img.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Icon) ? 
                                                                System.Drawing.Imaging.ImageFormat.Png : 
                                                                System.Drawing.Imaging.ImageFormat.Jpeg;
                    bmp.Save(ms, format);
                    newList.Add(ms.ToArray());
                }
            }
        }

        return newList;
    }

    public static List<Image> BytesToImageList(List<byte[]> list) {
        if (list == null) {
            return null;
        }

        List<Image> newList = new List<Image>();

        // Null buffers become null images, which keeps each image at the same index as its bytes
        // and mirrors ImageToBytesList.
        foreach (byte[] buffer in list) {
            if (buffer == null) {
                newList.Add(null);
                continue;
            }

            newList.Add(Image.FromStream(new MemoryStream(buffer)));
        }

        return newList;
    }

    /// <summary>
    /// Lets the user choose an image file, sets it as the control's stretched background and
    /// returns the loaded image. An empty path from the dialog or a file that loads as null returns
    /// null. Exceptions in the load and resize steps are shown through MessageHelper.ShowError
    /// instead of being thrown.
    /// </summary>
    public static Image ShowBackgroundImage(Control control, bool isTitle, long size) {
        Image image = null;

        string path = MessageHelper.ShowOpenFileDialog("ExportImgSource", string.Empty);

        if (path != string.Empty) {
            try {
                int imgWidth;
                int imgHeight;

                // This first load only reads the size, and the image is disposed right after that,
                // before any resizing or reloading.
                using (Image imgTemp = MessageHelper.LoadImage(path)) {
                    if (imgTemp == null) {
                        return null;
                    }

                    imgWidth  = imgTemp.Width;
                    imgHeight = imgTemp.Height;
                }


                string extension = Path.GetExtension(path).ToLower();

                // maxSize starts at 256 for title images. For other images, the first pass either
                // leaves them alone when they are at most 1300 wide, or raises maxSize to 1300 and
                // loops once more into the resize branch. The loop therefore runs at most two
                // passes.
                int maxSize = 256;

                while (true) {
                    // This branch is taken for title images on the first pass, and for wide
                    // non-title images on the second pass once maxSize is 1300.
                    if (isTitle || maxSize != 256) {
                        // An image already within maxSize in both directions is used as chosen,
                        // with no temp copy and no viewer dialog.
                        if (imgWidth <= maxSize && imgHeight <= maxSize) {
                            break;
                        }
                        else {
                            // The height keeps the aspect ratio for a target width of maxSize. For
                            // example, a 512×384 title image gives 384/512*256 = 192. A title image
                            // taller than wide takes a height of maxSize instead.
                            int imgWidthTemp      = maxSize;
                            int imgHeightTemp     = (int) (imgHeight / (float) imgWidth * maxSize);
                            // Only title images have their height capped; a non-title image of
                            // 2000×3000 is resized to 1300×1950.
                            if (isTitle && imgHeightTemp > maxSize) {
                                imgWidthTemp  = (int) (imgWidth / (float) imgHeight * maxSize);
                                imgHeightTemp = maxSize;
                            }
                            if (extension == ".ico") {
                                if (isTitle) {
                                    MessageHelper.ShowError("Warning.bmp");
                                }
                            }
                            // The resized copy goes to a new temp path with an .ico extension for
                            // icon sources and .png for every other source.
                            string saveFilee = Path.GetTempFileName() + (extension == ".ico" ? ".ico" : ".png");
                            MessageHelper.ResizeImage(path, saveFilee, imgWidthTemp, imgHeightTemp, size, string.Empty);
                            // The viewer dialog can replace the path, and whatever path it returns
                            // is the one loaded below.
                            path = BitmapTools.PromptForText(saveFilee, imgWidthTemp, imgHeightTemp);
                            break;
                        }
                    }
                    else if (imgWidth > 1300) {
                        // A non-title image wider than 1300 pixels, for example 2600×1300, comes
                        // back through the loop and is resized to 1300×650.
                        maxSize = 1300;
                    }
                    else {
                        // Non-title images up to 1300 wide keep their size, however tall they are.
                        break;
                    }
                }

                // The image is loaded from whichever path the loop left: the original file when
                // nothing was resized, otherwise the resized file or the viewer's output.
                image                         = MessageHelper.LoadImage(path);
                control.BackgroundImage       = image;
                control.BackgroundImageLayout = ImageLayout.Stretch;
            }
            catch (Exception error) {
                MessageHelper.ShowError(error, string.Empty);
            }
        }

        return image;
    }

    /// <summary>
    /// Shows ImageViewerForm modally for the resized file with the target width and height. OK
    /// returns the form's outputPath, and any other result keeps the resized file's own path.
    /// </summary>
    public static string PromptForText(string dataPath, int maxWidth, int maxHeight) {
        string path;
        ImageViewerForm formCalHeight = new ImageViewerForm(dataPath, maxWidth, maxHeight);

        if (formCalHeight.ShowDialog() == DialogResult.OK) {
            path = formCalHeight.outputPath;
        }
        else {
            path = dataPath;
        }

        return path;
    }

    /// <summary>
    /// Copies the eight brush settings into a new HBrush and leaves the source HierarchyBrush
    /// unchanged.
    /// </summary>
    public static HBrush HierarchyBrushToHBrush(HierarchyBrush brush) {
        if (brush == null) {
            return null;
        }

        HBrush hBrush = new HBrush();
        hBrush.BrushType = brush.BrushType;
        hBrush.Color1 = brush.Color1;
        hBrush.Color1Transparency = brush.Color1Transparency;
        hBrush.Color2 = brush.Color2;
        hBrush.Color2Transparency = brush.Color2Transparency;
        hBrush.GradientOrientation = brush.GradientOrientation;
        hBrush.HatchStyle = brush.HatchStyle;
        hBrush.PenWidth = brush.PenWidth;

        return hBrush;
    }

    /// <summary>
    /// Builds a new HierarchyBrush from the eight HBrush settings. P_UpdateBrush(true) is called
    /// only after all of them are assigned, so it runs on the complete set of values.
    /// </summary>
    public static HierarchyBrush HBrushToHierarchyBrush(HBrush brush) {
        if (brush == null) {
            return null;
        }

        HierarchyBrush hBrush = new HierarchyBrush();
        hBrush.BrushType = brush.BrushType;
        hBrush.Color1 = brush.Color1;
        hBrush.Color1Transparency = brush.Color1Transparency;
        hBrush.Color2 = brush.Color2;
        hBrush.Color2Transparency = brush.Color2Transparency;
        hBrush.GradientOrientation = brush.GradientOrientation;
        hBrush.HatchStyle = brush.HatchStyle;
        hBrush.PenWidth = brush.PenWidth;
        hBrush.P_UpdateBrush(true);

        return hBrush;
    }

    /// <summary>
    /// Produces a separate HierarchyBrush with the same eight settings, set up the same way as
    /// HBrushToHierarchyBrush, so assigning properties on the copy leaves the source as it was.
    /// </summary>
    public static HierarchyBrush CloneHierarchyBrush(HierarchyBrush brush) {
        if (brush == null) {
            return null;
        }

        HierarchyBrush hBrush = new HierarchyBrush();
        hBrush.BrushType = brush.BrushType;
        hBrush.Color1 = brush.Color1;
        hBrush.Color1Transparency = brush.Color1Transparency;
        hBrush.Color2 = brush.Color2;
        hBrush.Color2Transparency = brush.Color2Transparency;
        hBrush.GradientOrientation = brush.GradientOrientation;
        hBrush.HatchStyle = brush.HatchStyle;
        hBrush.PenWidth = brush.PenWidth;
        hBrush.P_UpdateBrush(true);

        return hBrush;
    }

    /// <summary>
    /// Null entries stay null so that indices in the result match the BindingList. The HBrush
    /// objects carry settings only, and no P_UpdateBrush call is made.
    /// </summary>
    public static List<HBrush> BrushListToHBrushList(BindingList<HierarchyBrush> list) {
        if (list == null) {
            return null;
        }

        List<HBrush> newList = new List<HBrush>();

        foreach (HierarchyBrush hb in list) {
            if (hb == null) {
                newList.Add(null);
                continue;
            }

            newList.Add(new HBrush() { BrushType = hb.BrushType, Color1 = hb.Color1, Color1Transparency = hb.Color1Transparency, Color2 = hb.Color2, 
                                       Color2Transparency = hb.Color2Transparency, GradientOrientation = hb.GradientOrientation, HatchStyle = hb.HatchStyle, 
                                       PenWidth = hb.PenWidth });
        }

        return newList;
    }

    public static BindingList<HierarchyBrush> HBrushListToBrushList(List<HBrush> list) {
        if (list == null) {
            return null;
        }

        BindingList<HierarchyBrush> newList = new BindingList<HierarchyBrush>();
        HierarchyBrush hb;

        // Each rebuilt brush gets P_UpdateBrush(true) before it is added, as in
        // HBrushToHierarchyBrush, and null entries are kept as null.
        foreach (HBrush b in list) {
            if (b == null) {
                newList.Add(null);
                continue;
            }

            hb = new HierarchyBrush() { BrushType = b.BrushType, Color1 = b.Color1, Color1Transparency = b.Color1Transparency, Color2 = b.Color2, 
                                        Color2Transparency = b.Color2Transparency, GradientOrientation = b.GradientOrientation, HatchStyle = b.HatchStyle, 
                                        PenWidth = b.PenWidth };
            hb.P_UpdateBrush(true);
            newList.Add(hb);
        }

        return newList;
    }

    /// <summary>
    /// A null dictionary leaves the nodes untouched. Otherwise the collection is cleared and
    /// rebuilt with one node per dictionary value, added under its NameOrTag, and its brushes and
    /// image are converted back by the helpers above. The ref dictionary itself is not reassigned.
    /// </summary>
    public static void LoadNodesFromDictionary(ref Dictionary<string, HNode> dict, HierarchyNodes nodes) {
        if (dict == null) {
            return;
        }

        nodes.Clear();

        foreach (HNode node in dict.Values) {
            HierarchyNode hNode = nodes.Add(node.NameOrTag);
            hNode.BackgroundType = node.BGType;
            hNode.BackgroundBrush = BitmapTools.HBrushToHierarchyBrush(node.BGBrush);
            hNode.BackgroundBrush4Tag = BitmapTools.HBrushToHierarchyBrush(node.BGBrush4Tag);
            hNode.BackgroundImage = BitmapTools.BytesToImage(node.BGImage);
            hNode.BackgroundStock = node.BGStock;
        }
    }

    /// <summary>
    /// A null collection leaves dict as it was. Otherwise dict is replaced by a new dictionary,
    /// which is why it is passed by ref, holding one HNode per key with the brushes stored as
    /// HBrush and the image stored as bytes.
    /// </summary>
    public static void SaveNodesToDictionary(ref Dictionary<string, HNode> dict, HierarchyNodes nodes) {
        if (nodes == null) {
            return;
        }

        dict = new Dictionary<string, HNode>();

        foreach (string key in nodes.Keys()) {
            HierarchyNode node = nodes[key];
            HNode hNode = new HNode();
            hNode.NameOrTag = key;
            hNode.BGType = node.BackgroundType.Value;
            hNode.BGBrush = BitmapTools.HierarchyBrushToHBrush(node.BackgroundBrush);
            hNode.BGBrush4Tag = BitmapTools.HierarchyBrushToHBrush(node.BackgroundBrush4Tag);
            hNode.BGImage = BitmapTools.ImageToBytes(node.BackgroundImage);
            hNode.BGStock = node.BackgroundStock;

            dict.Add(key, hNode);
        }
    }

    /// <summary>
    /// Works like LoadNodesFromDictionary but for tags, which are cleared with ClearTags before the
    /// entries are added back.
    /// </summary>
    public static void LoadTagsFromDictionary(ref Dictionary<string, HNode> dict, HierarchyTags tags) {
        if (dict == null) {
            return;
        }

        tags.ClearTags();

        foreach (HNode node in dict.Values) {
            HierarchyNode hNode = tags.Add(node.NameOrTag);
            hNode.BackgroundType = node.BGType;
            hNode.BackgroundBrush = BitmapTools.HBrushToHierarchyBrush(node.BGBrush);
            hNode.BackgroundBrush4Tag = BitmapTools.HBrushToHierarchyBrush(node.BGBrush4Tag);
            hNode.BackgroundImage = BitmapTools.BytesToImage(node.BGImage);
            hNode.BackgroundStock = node.BGStock;
        }
    }

    /// <summary>
    /// Works like SaveNodesToDictionary but for tags; a null tag collection keeps the caller's
    /// dictionary.
    /// </summary>
    public static void SaveTagsToDictionary(ref Dictionary<string, HNode> dict, HierarchyTags tags) {
        if (tags == null) {
            return;
        }

        dict = new Dictionary<string, HNode>();

        foreach (string key in tags.Keys()) {
            HierarchyNode tag = tags[key];
            HNode hNode = new HNode();
            hNode.NameOrTag = key;
            hNode.BGType = tag.BackgroundType.Value;
            hNode.BGBrush = BitmapTools.HierarchyBrushToHBrush(tag.BackgroundBrush);
            hNode.BGBrush4Tag = BitmapTools.HierarchyBrushToHBrush(tag.BackgroundBrush4Tag);
            hNode.BGImage = BitmapTools.ImageToBytes(tag.BackgroundImage);
            hNode.BGStock = tag.BackgroundStock;

            dict.Add(key, hNode);
        }
    }

    /// <summary>
    /// Only the first selected row moves. It is cloned and removed, the clone is inserted one place
    /// higher and then reselected, so the row at index 3 ends at index 2. Returns false when
    /// nothing is selected or the row is already first.
    /// </summary>
    public static bool MoveSelectedItemUp(ListView listView) {
        if (listView.SelectedItems.Count != 0) {
            int selectedIndex = listView.SelectedIndices[0];

            if (selectedIndex > 0) {
                ListViewItem item = listView.SelectedItems[0].Clone() as ListViewItem;
                listView.Items.RemoveAt(selectedIndex);
                listView.Items.Insert(selectedIndex - 1, item);
                listView.Items[selectedIndex - 1].Selected = true;

                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Mirrors MoveSelectedItemUp, so the row at index 3 ends at index 4. Returns false when
    /// nothing is selected or the row is already last.
    /// </summary>
    public static bool MoveSelectedItemDown(ListView listView) {
        if (listView.SelectedItems.Count != 0) {
            int selectedIndex = listView.SelectedIndices[0];

            if (selectedIndex < listView.Items.Count - 1) {
                ListViewItem item = listView.SelectedItems[0].Clone() as ListViewItem;
                listView.Items.RemoveAt(selectedIndex);
                listView.Items.Insert(selectedIndex + 1, item);
                listView.Items[selectedIndex + 1].Selected = true;

                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// The rows stay in place: the selected row and the one above swap ImageIndex, StateImageIndex
    /// and Tag, and then the upper row is selected, so item text does not move. When an image list
    /// is given it gets the same swap; for [A, B, C] with row 2 selected, B is removed and
    /// reinserted at index 2, giving [A, C, B].
    /// </summary>
    public static bool MoveSelectedItemUpWithImages(ListView listView, List<Image> imgs) {
        if (listView.SelectedItems.Count != 0) {
            int selectedIndex = listView.SelectedIndices[0];

            if (selectedIndex > 0) {
                int index1 = listView.Items[selectedIndex].ImageIndex;
                listView.Items[selectedIndex].ImageIndex = listView.Items[selectedIndex - 1].ImageIndex;
                listView.Items[selectedIndex - 1].ImageIndex = index1;
                int index2 = listView.Items[selectedIndex].StateImageIndex;
                listView.Items[selectedIndex].StateImageIndex = listView.Items[selectedIndex - 1].StateImageIndex;
                listView.Items[selectedIndex - 1].StateImageIndex = index2;
                object tag = listView.Items[selectedIndex].Tag;
                listView.Items[selectedIndex].Tag = listView.Items[selectedIndex - 1].Tag;
                listView.Items[selectedIndex - 1].Tag = tag;
                listView.Items[selectedIndex - 1].Selected = true;

                if (imgs != null) {
                    Image img = imgs[selectedIndex - 1];
                    imgs.RemoveAt(selectedIndex - 1);
                    imgs.Insert(selectedIndex, img);
                }

                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Makes the same swap with the row below; for [A, B, C] with row 0 selected, the image list
    /// becomes [B, A, C].
    /// </summary>
    public static bool MoveSelectedItemDownWithImages(ListView listView, List<Image> imgs) {
        if (listView.SelectedItems.Count != 0) {
            int selectedIndex = listView.SelectedIndices[0];

            if (selectedIndex < listView.Items.Count - 1) {
                int index1 = listView.Items[selectedIndex].ImageIndex;
                listView.Items[selectedIndex].ImageIndex = listView.Items[selectedIndex + 1].ImageIndex;
                listView.Items[selectedIndex + 1].ImageIndex = index1;
                int index2 = listView.Items[selectedIndex].StateImageIndex;
                listView.Items[selectedIndex].StateImageIndex = listView.Items[selectedIndex + 1].StateImageIndex;
                listView.Items[selectedIndex + 1].StateImageIndex = index2;
                object tag = listView.Items[selectedIndex].Tag;
                listView.Items[selectedIndex].Tag = listView.Items[selectedIndex + 1].Tag;
                listView.Items[selectedIndex + 1].Tag = tag;
                listView.Items[selectedIndex + 1].Selected = true;

                if (imgs != null) {
                    Image img = imgs[selectedIndex];
                    imgs.RemoveAt(selectedIndex);
                    imgs.Insert(selectedIndex + 1, img);
                }

                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Reads every table whose name ends in ORGDOC from an .mdb or .accdb file into a DataSet, with
    /// rows sorted by ID and the suffix removed from the table name. Any error is shown and gives
    /// null rather than a partial set.
    /// </summary>
    public static DataSet LoadDatabaseTables(string filePath) {
        DataSet set = new DataSet();

        try {
            string ext   = Path.GetExtension(filePath);
            string conn = string.Empty;

            // The extension check is case-sensitive. Any other extension leaves the connection
            // string empty, so Open throws and the method returns null.
            if (ext == ".mdb") {
                conn = "Provider=Microsoft.Jet.Oledb.4.0;Data Source='" + filePath + "';";
            }

            if (ext == ".accdb") {
                conn = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source='" + filePath + "';";
            }

            OleDbConnection connection = new OleDbConnection(conn);

            try {
                connection.Open();

                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = connection;
                DataTable tablesInfo = connection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);

                foreach (DataRow row in tablesInfo.Rows) {
                    string tableName = row["TABLE_NAME"].ToString();

                    // Each kept table needs an ID column for the ORDER BY; without one the query
                    // fails and the whole result is null.
                    if (tableName.EndsWith("ORGDOC")) {
                        cmd.CommandText = "SELECT * FROM [" + tableName + "] ORDER BY ID ASC";
                        DataTable table = new DataTable();
                        // For example, StaffORGDOC becomes Staff. Replace removes every ORGDOC in
                        // the name, not only the suffix.
                        table.TableName = tableName.Replace("ORGDOC", string.Empty);
                        OleDbDataAdapter adapter = new OleDbDataAdapter(cmd);
                        adapter.Fill(table);
                        set.Tables.Add(table);
                    }
                }

                cmd = null;
                connection.Close();
            }
            finally {
                // Dispose runs in finally, so the connection is released even when opening or
                // filling throws.
                connection.Dispose();
            }
        }
        catch (Exception error) {
            MessageHelper.ShowError(error.Message);
            set = null;
        }

        return set;
    }

    /// <summary>
    /// 检查主键是否有重复值，下属是否引用了不在主键中的值
    /// </summary>
    public static bool ValidateTableKeys(ref DataTable table) {
        int indexTemp;
        string id;
        int countId;
        string parentId;
        bool flag;
        int indexForFind;

        // Column 0 holds the id, and ids are compared by their first line only, so "7" and
        // "7\r\nnote" count as the same id. Each row is compared with every row. The first
        // duplicate found ends the check, and the warning reports how many rows share it.
        for (indexTemp = 0; indexTemp < table.Rows.Count; indexTemp++) {
            id      = BitmapTools.GetFirstLine(table.Rows[indexTemp][0].ToString());

            countId = 0;

            for (int index = 0; index < table.Rows.Count; index++) {
                if (BitmapTools.GetFirstLine(table.Rows[index][0].ToString()) == id) {
                    countId++;
                }
            }

            if (countId > 1) {
                MessageHelper.ShowWarning("Id:{0} has {1} node(s)!", id, countId);
                return false;
            }
        }

        // Column 1 holds the parent id. An empty one, which includes a DBNull cell, marks a root
        // and is skipped. Every other parent must equal the full text of some row's column 0, and
        // the first missing one stops the check. An empty table passes both checks.
        for (int index3 = 0; index3 < table.Rows.Count; index3++) {
            parentId = table.Rows[index3][1].ToString();

            if (parentId == string.Empty) {
                continue;
            }

            flag = false;

            for (indexForFind = 0; indexForFind < table.Rows.Count; indexForFind++) {
                if (table.Rows[indexForFind][0].ToString() == parentId) {
                    flag = true;
                    break;
                }
            }

            if (!flag) {
                MessageHelper.ShowWarning("ParentId:{0} is not found!", new object[] { parentId });
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// Cuts at the first line feed and then trims trailing CR and LF, so "A\r\nB" becomes "A\r" and
    /// then "A".
    /// </summary>
    private static string GetFirstLine(string org) {
        int index = org.IndexOf('\n');

        if (index != -1) {
            org = org.Substring(0, index);
        }

        return org.TrimEnd(new char[] {'\r', '\n'});
    }
}
