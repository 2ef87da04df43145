/*
 * Packs files into ZIP archives and unpacks them using the DotNetZip library, through four
 * independent static methods that share no state. CompressFile and DecompressFile let exceptions
 * reach the caller. CompressDirectory and TryDecompressFile catch every exception and only write
 * it to standard error, so their callers get no sign of failure.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Ionic.Zip;


/// <summary>
/// ZIPを圧縮/展開する
/// </summary>
internal sealed class ArchiveHelper
{
    public ArchiveHelper()
    {
    }

public static void CompressFile(string infile, string outfile)
{
    // 新しいzipファイルに書き込むコードの例:
    using (ZipFile zip = new ZipFile())
    {
      // An empty archive path stores the file at the archive root.
      zip.AddFile(infile, string.Empty);
      // The "Help" folder beside the input file is stored under a "Help" folder in the archive.
      zip.AddDirectory(Path.Combine(Path.GetDirectoryName(infile), "Help"),
                       "Help");
      zip.Save(outfile);
    }
}

/// <summary>
/// Here outfile is the target directory, and files already there are replaced without prompting.
/// </summary>
public static void DecompressFile(string infile, string outfile)
{
    // 既存のzipファイルを読み込むコードの例:
    using (ZipFile zip = ZipFile.Read(infile))
    {
        // 新たなサブディレクトリにすべてを抽出
    zip.ExtractAll(outfile,
                   ExtractExistingFileAction.OverwriteSilently);
    }
}

public static void CompressDirectory(string directorypath, string outfile)
{
    try
    {
        // 新しいzipファイルに書き込むコードの例:
        using (ZipFile zip = new ZipFile())
        {
            // 進行状況を示す設定をします
            zip.StatusMessageTextWriter = System.Console.Out;
            // With no archive path given, the directory's contents go to the archive root.
            zip.AddDirectory(directorypath);
            // 情報を設定します
            zip.Comment = "VDUNZ zip emecompress1 created at " +
                   System.DateTime.Now.ToString("G");
            // ファイルを保存します
            zip.Save(outfile);
        }
    }
    catch (System.Exception ex1)
    {
        System.Console.Error.WriteLine("exception: " + ex1);
    }

}

/// <summary>
/// Behaves like DecompressFile, except that any failure is logged and swallowed.
/// </summary>
public static void TryDecompressFile(string infile, string outfile)
{
    try
    {
        // 既存のzipファイルを読み込むコードの例:
        using (ZipFile zip = ZipFile.Read(infile))
        {
            // すべてを抽出します
            zip.ExtractAll(outfile,
                    ExtractExistingFileAction.OverwriteSilently);

        }


    }
    catch (System.Exception ex1)
    {
        System.Console.Error.WriteLine("例外: " + ex1);
    }

}
}
