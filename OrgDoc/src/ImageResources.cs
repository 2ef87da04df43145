/*
 * Hands out placeholder graphics and keeps no state or cache: every public method that returns a
 * Bitmap goes through Blank, and every one that returns an Icon goes through BlankIcon. Because
 * each call builds a new object, callers that get a Bitmap or Icon do not share it with other
 * callers. Different public names can return the same kind of blank image. Only BlankIcon has any
 * real logic: it writes a complete one-image icon file into memory and then has Icon read that
 * file back.
 */
using System.Drawing;
using System.IO;

/// <summary>
/// The program's images and icons: blank 16x16 placeholders, a new object on each call.
/// </summary>
internal static class ImageResources
{
    /// <summary>
    /// Returns a new blank 16x16 image.
    /// </summary>
    private static Bitmap Blank()
    {
        // Each call makes a separate 16x16 GDI+ bitmap, so disposing one result leaves the others
        // untouched.
        return new Bitmap(16, 16);
    }

    /// <summary>
    /// Returns a new blank 16x16 icon, built from an icon file held in memory.
    /// </summary>
    private static Icon BlankIcon()
    {
        // The stream ends up holding 1150 bytes: a 6-byte directory header, one 16-byte entry, a
        // 40-byte bitmap header and 1088 bytes of pixel and mask data.
        MemoryStream stream = new MemoryStream();
        // BinaryWriter writes little-endian, which is the byte order the icon format expects. It
        // writes a short as 2 bytes, an int as 4 bytes and a byte as 1 byte, so each cast below
        // sets the exact width of its field.
        BinaryWriter writer = new BinaryWriter(stream);
        // ICONDIR and its one entry: 16x16, 32 bits, image data at offset 22.
        writer.Write((short)0);
        // Resource type 1 marks the data as an icon rather than a cursor.
        writer.Write((short)1);
        // There is one image in the directory, so exactly one 16-byte entry follows.
        writer.Write((short)1);
        writer.Write((byte)16);
        writer.Write((byte)16);
        // A colour count of 0 means the image has no palette, which fits 32-bit pixels; the next
        // byte is the reserved field.
        writer.Write((byte)0);
        writer.Write((byte)0);
        // The entry's colour planes (1) and bits per pixel (32) match the bitmap header written
        // later.
        writer.Write((short)1);
        writer.Write((short)32);
        // The resource size is 1128 bytes: the 40-byte header, plus 16*16*4 = 1024 pixel bytes,
        // plus a 64-byte AND mask. The mask needs 64 bytes because each 16-pixel row takes 2
        // bytes, which is padded to 4.
        writer.Write(40 + 16 * 16 * 4 + 16 * 4);
        // The image starts at byte 22 because the 6-byte directory and its single 16-byte entry
        // come first.
        writer.Write(22);
        // BITMAPINFOHEADER (height counts the XOR and AND masks), then the zeroed pixels and mask.
        writer.Write(40);
        writer.Write(16);
        // A height of 32 is the 16 rows of colour data plus the 16 rows of mask.
        writer.Write(32);
        writer.Write((short)1);
        writer.Write((short)32);
        // Compression 0 means the data is uncompressed RGB, so the image size below can be worked
        // out exactly.
        writer.Write(0);
        // The image size is 1088 bytes (1024 pixel bytes plus 64 mask bytes), which is the
        // resource size minus the 40-byte header.
        writer.Write(16 * 16 * 4 + 16 * 4);
        // The horizontal and vertical resolution and both palette counts are left at 0.
        writer.Write(0);
        writer.Write(0);
        writer.Write(0);
        writer.Write(0);
        // These zero bytes fill both the pixels and the mask. They finish the stream at 22 + 1128
        // = 1150 bytes, which is the declared offset plus the declared size.
        writer.Write(new byte[16 * 16 * 4 + 16 * 4]);
        // Flushing makes sure every write has reached the MemoryStream before it is read back.
        writer.Flush();
        // Rewinding is required: without it, Icon would start reading at the end of the stream and
        // find no header.
        stream.Position = 0;
        // Icon parses the whole in-memory file, so a wrong count or offset above would make this
        // call fail.
        return new Icon(stream);
    }

    public static Bitmap AddFileImage()
    {
        return Blank();
    }

    public static Icon AppIcon()
    {
        return BlankIcon();
    }

    public static Bitmap BlueImage()
    {
        return Blank();
    }

    public static Icon DefaultFileIcon()
    {
        return BlankIcon();
    }

    public static Bitmap Delete()
    {
        return Blank();
    }

    public static Bitmap DeleteImage()
    {
        return Blank();
    }

    public static Bitmap DetailsImage()
    {
        return Blank();
    }

    public static Bitmap Edit()
    {
        return Blank();
    }

    public static Bitmap GetAddImage()
    {
        return Blank();
    }

    public static Bitmap GetAddSiblingImage()
    {
        return Blank();
    }

    public static Icon GetAppIcon()
    {
        return BlankIcon();
    }

    public static Bitmap GetApplyImage()
    {
        return Blank();
    }

    public static Bitmap GetBackColorIcon()
    {
        return Blank();
    }

    public static Bitmap GetBlockquoteIcon()
    {
        return Blank();
    }

    public static Bitmap GetBoldIcon()
    {
        return Blank();
    }

    public static Bitmap GetBulletListIcon()
    {
        return Blank();
    }

    public static Bitmap GetCancelImage()
    {
        return Blank();
    }

    public static Bitmap GetCollapseIcon()
    {
        return Blank();
    }

    public static Bitmap GetContextMenuImage()
    {
        return Blank();
    }

    public static Bitmap GetCopyIcon()
    {
        return Blank();
    }

    public static Bitmap GetCutIcon()
    {
        return Blank();
    }

    public static Bitmap GetDeleteImage()
    {
        return Blank();
    }

    public static Bitmap GetEditImage()
    {
        return Blank();
    }

    public static Bitmap GetExportImage()
    {
        return Blank();
    }

    public static Bitmap GetFillImage()
    {
        return Blank();
    }

    public static Bitmap GetFocusImage()
    {
        return Blank();
    }

    public static Bitmap GetForeColorIcon()
    {
        return Blank();
    }

    public static Icon GetFormIcon()
    {
        return BlankIcon();
    }

    public static Bitmap GetHorizontalRuleIcon()
    {
        return Blank();
    }

    public static Bitmap GetImageIcon()
    {
        return Blank();
    }

    public static Bitmap GetIndentIcon()
    {
        return Blank();
    }

    public static Bitmap GetInsertImageIcon()
    {
        return Blank();
    }

    public static Bitmap GetItalicIcon()
    {
        return Blank();
    }

    public static Bitmap GetLayoutImage()
    {
        return Blank();
    }

    public static Bitmap GetNumberedListIcon()
    {
        return Blank();
    }

    public static Bitmap GetOutdentIcon()
    {
        return Blank();
    }

    public static Bitmap GetPasteIcon()
    {
        return Blank();
    }

    public static Bitmap GetPinImage()
    {
        return Blank();
    }

    public static Bitmap GetPrintImage()
    {
        return Blank();
    }

    public static Bitmap GetStrikeThroughIcon()
    {
        return Blank();
    }

    public static Bitmap GetSubscriptIcon()
    {
        return Blank();
    }

    public static Bitmap GetSuperscriptIcon()
    {
        return Blank();
    }

    public static Bitmap GetTableIcon()
    {
        return Blank();
    }

    public static Bitmap GetToolTipImage()
    {
        return Blank();
    }

    public static Bitmap GetUnderlineIcon()
    {
        return Blank();
    }

    public static Bitmap GetUnlinkIcon()
    {
        return Blank();
    }

    public static Bitmap HelpOptionsImage()
    {
        return Blank();
    }

    public static Bitmap MoveDown()
    {
        return Blank();
    }

    public static Bitmap MoveDownImage()
    {
        return Blank();
    }

    public static Bitmap MoveUp()
    {
        return Blank();
    }

    public static Bitmap MoveUpImage()
    {
        return Blank();
    }

    public static Bitmap OpenImage()
    {
        return Blank();
    }

    public static Bitmap SaveAsImage()
    {
        return Blank();
    }

    public static Bitmap SubTab4RightTypeTransparent()
    {
        return Blank();
    }

    public static Bitmap YellowImage()
    {
        return Blank();
    }

    public static Bitmap AlignCenterImage()
    {
        return Blank();
    }

    public static Bitmap JustifyImage()
    {
        return Blank();
    }

    public static Bitmap AlignLeftImage()
    {
        return Blank();
    }

    public static Bitmap AlignRightImage()
    {
        return Blank();
    }

    public static Bitmap bhk()
    {
        return Blank();
    }

    public static Bitmap BoldImage()
    {
        return Blank();
    }

    public static Bitmap ClearImage()
    {
        return Blank();
    }

    public static Bitmap CloseImage()
    {
        return Blank();
    }

    public static Bitmap DocumentImage()
    {
        return Blank();
    }

    public static Bitmap CopyImage()
    {
        return Blank();
    }

    public static Bitmap CutImage()
    {
        return Blank();
    }

    public static Bitmap ScrollUpImage()
    {
        return Blank();
    }

    public static Bitmap AboutImage()
    {
        return Blank();
    }

    public static Bitmap FormatPainterImage()
    {
        return Blank();
    }

    public static Bitmap HelpImage()
    {
        return Blank();
    }

    public static Bitmap ItalicImage()
    {
        return Blank();
    }

    public static Bitmap NewImage()
    {
        return Blank();
    }

    public static Bitmap AboutPanelImage()
    {
        return Blank();
    }

    public static Bitmap PasteImage()
    {
        return Blank();
    }

    public static Bitmap PrintImage()
    {
        return Blank();
    }

    public static Bitmap SaveImage()
    {
        return Blank();
    }

    public static Bitmap SaveAsExcelImage()
    {
        return Blank();
    }

    public static Bitmap MaximizeImage()
    {
        return Blank();
    }

    public static Bitmap RestoreImage()
    {
        return Blank();
    }

    public static Bitmap SortImage()
    {
        return Blank();
    }

    public static Bitmap CellFormatImage()
    {
        return Blank();
    }

    public static Bitmap UnderlineImage()
    {
        return Blank();
    }

    public static Bitmap NewSheetImage()
    {
        return Blank();
    }

    /// <summary>
    /// Like the other Icon methods, this builds a new stream and icon on each call instead of
    /// reusing one.
    /// </summary>
    public static Icon BrowserIcon()
    {
        return BlankIcon();
    }

    public static Icon RecordEditIcon()
    {
        return BlankIcon();
    }
}
