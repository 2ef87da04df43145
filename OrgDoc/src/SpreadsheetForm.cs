/*
 * Copies DataTable contents to and from a spreadsheet file through a hidden spreadsheet control.
 * Both methods use 1-based cells, with row 1 holding headers and data from row 2. ExportTable
 * writes Excel 5 format; ImportTable builds a table of string columns.
 */
using System;
using System.Data;

public sealed partial class SpreadsheetForm {

	public SpreadsheetForm() {
		InitializeComponent();
	}

	/// <summary>
	/// DataTable の内容を 1 行目を列名としてファイルに書き出す
	/// </summary>
	public void ExportTable(string path, ref DataTable table) {
		// Exclusive bounds: 3 rows give rowEnd 5, so rows 2 to 4 are written.
		int rowEnd = table.Rows.Count + 2;
		int columnEnd = table.Columns.Count + 1;
		for (int column = 1; column < columnEnd; column++) {
			axF1Book1.set_TextRC(1, column, table.Columns[column - 1].ColumnName);
		}
		for (int row = 2; row < rowEnd; row++) {
			DataRow dataRow = table.Rows[row - 2];
			for (int column = 1; column < columnEnd; column++) {
				axF1Book1.set_TextRC(row, column, dataRow[column - 1].ToString());
			}
		}
		try {
			axF1Book1.WriteEx(path, VCF150.F1FileTypeConstants.F1FileExcel5);
		} catch (Exception) {
			MessageHelper.ShowError("");
		}
	}

	/// <summary>
	/// ファイルを読み込み、1 行目を列見出しとして DataTable を作成する
	/// </summary>
	public void ImportTable(string path, out DataTable table) {
		try {
			// A failed read is shown and rethrown, so no table is built from the book.
			axF1Book1.ReadEx(path);
		} catch (Exception ex) {
			MessageHelper.ShowError(ex.Message);
			throw;
		}
		table = new DataTable();
		int column = 1;
		// Columns are counted up to the first empty header cell; the header text is not copied, so
		// columns keep DataTable's default names.
		while (axF1Book1.get_TextRC(1, column) != string.Empty) {
			table.Columns.Add();
			column++;
		}
		int columnEnd = column;
		int row = 2;
		while (true) {
			// Reading ends at the first row whose first two cells are both empty, even if later
			// columns hold data.
			if (axF1Book1.get_TextRC(row, 1) == string.Empty && axF1Book1.get_TextRC(row, 2) == string.Empty) {
				return;
			}
			string[] values = new string[columnEnd - 1];
			for (column = 1; column < columnEnd; column++) {
				values[column - 1] = axF1Book1.get_TextRC(row, column);
			}
			table.Rows.Add(values);
			row++;
		}
	}
}
