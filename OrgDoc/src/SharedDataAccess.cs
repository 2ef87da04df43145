using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.IO;

/// <summary>
/// One attachment of a node: its file name and the texts shown beside it (position, size and
/// date of import).
/// </summary>
public sealed class FileRecord
{
    public string FileName;
    public string Header;
    public string Body;
    public string Footer;
    public Icon Icon;

    /// <summary>
    /// The file name, size and date, one a line.
    /// </summary>
    public override string ToString()
    {
        return FileName + Environment.NewLine + Body + Environment.NewLine + Footer;
    }
}

/// <summary>
/// The document's store: a SQLite database file in the working directory holding records by key
/// (chart, view state, configs), each node's sheet and notes, and each node's attachments.
/// </summary>
internal sealed class SharedDataAccess
{
    /// <summary>
    /// The store's tables, made when the file is new.
    /// </summary>
    private const string Schema =
        "CREATE TABLE IF NOT EXISTS Records (Key TEXT PRIMARY KEY, Value TEXT);" +
        "CREATE TABLE IF NOT EXISTS Contents (Name TEXT PRIMARY KEY, Book BLOB, Html TEXT);" +
        "CREATE TABLE IF NOT EXISTS Files (Owner TEXT, FileName TEXT, Data BLOB, Size INTEGER, Added TEXT, Ord INTEGER);";

    private SQLiteConnection connection;

    /// <summary>
    /// Opens the database file at dbPath, making it and its tables when missing.
    /// </summary>
    public SharedDataAccess(string dbPath)
    {
        SQLiteConnectionStringBuilder builder = new SQLiteConnectionStringBuilder();
        builder.DataSource = dbPath;
        connection = new SQLiteConnection(builder.ConnectionString);
        connection.Open();
        Execute(Schema);
    }

    /// <summary>
    /// Makes a command of the SQL with its values as parameters @p0, @p1, ...
    /// </summary>
    private SQLiteCommand Command(string sql, params object[] values)
    {
        SQLiteCommand command = new SQLiteCommand(sql, connection);
        for (int i = 0; i < values.Length; i++)
        {
            command.Parameters.AddWithValue("@p" + i, values[i]);
        }
        return command;
    }

    private int Execute(string sql, params object[] values)
    {
        using (SQLiteCommand command = Command(sql, values))
        {
            return command.ExecuteNonQuery();
        }
    }

    /// <summary>
    /// The value stored under key, or the empty string when there is none.
    /// </summary>
    public string GetFirstValue(string key)
    {
        using (SQLiteCommand command = Command("SELECT Value FROM Records WHERE Key = @p0", key))
        {
            object value = command.ExecuteScalar();
            return value == null || value is DBNull ? string.Empty : (string)value;
        }
    }

    /// <summary>
    /// Stores value under key, replacing what was there.
    /// </summary>
    public void RenameRecord(string key, string value)
    {
        Execute("INSERT OR REPLACE INTO Records (Key, Value) VALUES (@p0, @p1)", key, value);
    }

    /// <summary>
    /// How many nodes other than nodeName have notes that name the file.
    /// </summary>
    public int CountImageUses(string fileName, string nodeName)
    {
        using (SQLiteCommand command = Command("SELECT COUNT(*) FROM Contents WHERE Name <> @p0 AND instr(Html, @p1) > 0", nodeName, fileName))
        {
            return Convert.ToInt32(command.ExecuteScalar());
        }
    }

    /// <summary>
    /// Keeps the sheets, notes and attachments of the nodes named in the list and deletes those of
    /// every other name. The list is made of the main form's list items (ResourceStrings.aix(152863650)
    /// formatted with each name, the trailing comma trimmed), so a name is kept where its item stands in it.
    /// </summary>
    public void DeleteRecordsByKey(string keys)
    {
        List<string> names = new List<string>();
        using (SQLiteCommand command = Command("SELECT Name FROM Contents UNION SELECT Owner FROM Files"))
        using (SQLiteDataReader reader = command.ExecuteReader())
        {
            while (reader.Read())
            {
                names.Add(reader.GetString(0));
            }
        }

        foreach (string name in names)
        {
            if (!keys.Contains(string.Format(ResourceStrings.aix(152863650), name).TrimEnd(',')))
            {
                Execute("DELETE FROM Contents WHERE Name = @p0", name);
                Execute("DELETE FROM Files WHERE Owner = @p0", name);
            }
        }
    }

    /// <summary>
    /// Gives the space of deleted data back, so the file holds only what is stored.
    /// </summary>
    public void ClearAll()
    {
        Execute("VACUUM");
    }

    /// <summary>
    /// Closes the database file.
    /// </summary>
    public void CloseDatabase()
    {
        if (connection != null)
        {
            connection.Close();
            connection.Dispose();
            connection = null;
        }
    }

    /// <summary>
    /// Writes the node's stored sheet to bookFile and its notes to htmlFile, in directory (made
    /// when missing). Returns false, writing nothing, when nothing is stored for the node.
    /// </summary>
    public bool ExportFileToPath(string nodeName, string bookFile, string htmlFile, string directory)
    {
        byte[] book;
        string html;
        using (SQLiteCommand command = Command("SELECT Book, Html FROM Contents WHERE Name = @p0", nodeName))
        using (SQLiteDataReader reader = command.ExecuteReader())
        {
            if (!reader.Read())
            {
                return false;
            }
            book = reader.IsDBNull(0) ? new byte[0] : (byte[])reader.GetValue(0);
            html = reader.IsDBNull(1) ? string.Empty : reader.GetString(1);
        }
        Directory.CreateDirectory(directory);
        File.WriteAllBytes(bookFile, book);
        File.WriteAllText(htmlFile, html);
        return true;
    }

    /// <summary>
    /// Stores the sheet in bookFile and the notes html as the node's, replacing what was there.
    /// </summary>
    public void SaveFileBytes(string nodeName, string bookFile, string html)
    {
        Execute("INSERT OR REPLACE INTO Contents (Name, Book, Html) VALUES (@p0, @p1, @p2)", nodeName, File.ReadAllBytes(bookFile), html);
    }

    /// <summary>
    /// The node's attachments in their order.
    /// </summary>
    public List<FileRecord> GetFileRecords(string owner)
    {
        List<FileRecord> records = new List<FileRecord>();
        using (SQLiteCommand command = Command("SELECT FileName, Size, Added FROM Files WHERE Owner = @p0 ORDER BY Ord", owner))
        using (SQLiteDataReader reader = command.ExecuteReader())
        {
            while (reader.Read())
            {
                FileRecord record = new FileRecord();
                record.FileName = reader.GetString(0);
                record.Header = (records.Count + 1).ToString();
                record.Body = MessageHelper.FormatFileSize(reader.GetInt64(1));
                record.Footer = reader.GetString(2);
                records.Add(record);
            }
        }
        return records;
    }

    /// <summary>
    /// Stores the file at path as an attachment of the node at position index (0-based), and gives
    /// its record.
    /// </summary>
    public void ImportFile(string owner, string path, out FileRecord record, int index)
    {
        byte[] data = File.ReadAllBytes(path);
        string added = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
        Execute("INSERT INTO Files (Owner, FileName, Data, Size, Added, Ord) VALUES (@p0, @p1, @p2, @p3, @p4, @p5)",
            owner, Path.GetFileName(path), data, data.LongLength, added, index);
        record = new FileRecord();
        record.FileName = Path.GetFileName(path);
        record.Header = (index + 1).ToString();
        record.Body = MessageHelper.FormatFileSize(data.LongLength);
        record.Footer = added;
    }

    /// <summary>
    /// Writes the node's attachment named fileName to destPath.
    /// </summary>
    public void ExportFile(string owner, string fileName, string destPath)
    {
        using (SQLiteCommand command = Command("SELECT Data FROM Files WHERE Owner = @p0 AND FileName = @p1", owner, fileName))
        {
            File.WriteAllBytes(destPath, (byte[])command.ExecuteScalar());
        }
    }

    /// <summary>
    /// The row ids of the node's attachments in their order.
    /// </summary>
    private List<long> OrderedRows(string owner)
    {
        List<long> rows = new List<long>();
        using (SQLiteCommand command = Command("SELECT rowid FROM Files WHERE Owner = @p0 ORDER BY Ord", owner))
        using (SQLiteDataReader reader = command.ExecuteReader())
        {
            while (reader.Read())
            {
                rows.Add(reader.GetInt64(0));
            }
        }
        return rows;
    }

    /// <summary>
    /// Stores the order of the rows as 0, 1, 2, ...
    /// </summary>
    private void Renumber(List<long> rows)
    {
        for (int i = 0; i < rows.Count; i++)
        {
            Execute("UPDATE Files SET Ord = @p0 WHERE rowid = @p1", i, rows[i]);
        }
    }

    /// <summary>
    /// Swaps the node's attachments at positions first and second (0-based, of count).
    /// </summary>
    public void RotateRecordOrder(string owner, int first, int second, int count)
    {
        List<long> rows = OrderedRows(owner);
        long row = rows[first];
        rows[first] = rows[second];
        rows[second] = row;
        Renumber(rows);
    }

    /// <summary>
    /// Removes the node's attachment named fileName, at 1-based position index, and closes the gap
    /// in the order.
    /// </summary>
    public void SetRecordIndex(string owner, string fileName, int index)
    {
        Execute("DELETE FROM Files WHERE Owner = @p0 AND FileName = @p1", owner, fileName);
        Renumber(OrderedRows(owner));
    }
}
