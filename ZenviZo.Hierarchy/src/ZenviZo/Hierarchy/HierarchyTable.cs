/*
 * Describes how one table maps onto hierarchy nodes by storing its id, parent id, foreign id and
 * text column names, optional extra column names, and an optional DataTable. The same type also
 * acts as a registry. Each Add builds a child HierarchyTable, files it in TABLELIST under its
 * table name and returns it. The string indexer fetches it back.
 */
namespace ZenviZo.Hierarchy
{
	using System;
	using System.ComponentModel;
	using System.Collections;
	using System.Data;

	[Serializable]
	public class HierarchyTable
	{
		/// <summary>
		/// Column and table names are only stored here; this class does not read or check them.
		/// </summary>
		internal string m_TableName;
		internal string m_IdField;
		internal string m_ParentIdField;
		internal string m_ForeignIdField;
		internal string m_TextField;
		internal string m_ValueField;
		internal string m_WhereCondition;
		internal string m_ToolTipField;
		internal string m_ImageNameField;
		internal string m_UrlField;
		internal string m_TagField;
		internal DataTable dataTable;

		/// <summary>
		/// Keyed by table name; each registered table gets its own empty list, so tables can
		/// themselves hold further tables.
		/// </summary>
		internal Hashtable TABLELIST = new Hashtable();

		internal HierarchyTable()
		{
		}

		internal HierarchyTable(string tableName, string idField, string parentIdField, string foreignIdField, string textField)
		{
			this.m_TableName = tableName;
			this.m_IdField = idField;
			this.m_ParentIdField = parentIdField;
			this.m_ForeignIdField = foreignIdField;
			this.m_TextField = textField;
		}

		/// <summary>
		/// Stores the caller's DataTable object itself, not a copy, so later changes to its rows
		/// show through the DataTable property.
		/// </summary>
		internal HierarchyTable(string tableName, string idField, string parentIdField, string foreignIdField, string textField, ref DataTable dt)
		{
			this.m_TableName = tableName;
			this.m_IdField = idField;
			this.m_ParentIdField = parentIdField;
			this.m_ForeignIdField = foreignIdField;
			this.m_TextField = textField;
			this.dataTable = dt;
		}

		internal HierarchyTable(string tableName, string idField, string parentIdField, string foreignIdField, string textField, string valueField, string whereCondition,
			string toolTipField, string imageNameField, string urlField, string tagField)
		{
			this.m_TableName = tableName;
			this.m_IdField = idField;
			this.m_ParentIdField = parentIdField;
			this.m_ForeignIdField = foreignIdField;
			this.m_TextField = textField;
			this.m_ValueField = valueField;
			this.m_WhereCondition = whereCondition;
			this.m_ToolTipField = toolTipField;
			this.m_ImageNameField = imageNameField;
			this.m_UrlField = urlField;
			this.m_TagField = tagField;
		}

		[DefaultValue(null), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Description("Gets the HierarchyTable with the specified table name."), Category("Hierarchy_Table")]
		public HierarchyTable this[string name]
		{
			// Returns null when no table is registered under name.
			get { return this.TABLELIST[name] as HierarchyTable; }
		}

		[DefaultValue(null), Description("Content of the datatable."), Category("Hierarchy_Table"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public DataTable DataTable
		{
			get { return this.dataTable; }
			set { this.dataTable = value; }
		}

		/// <summary>
		/// Hashtable.Add throws if TableName is null or already registered, so each name can be
		/// added once until removed.
		/// </summary>
		public HierarchyTable Add(string TableName, string IdField, string ParentIdField, string ForeignIdField, string TextField)
		{
			HierarchyTable nht = new HierarchyTable(TableName, IdField, ParentIdField, ForeignIdField, TextField);
			this.TABLELIST.Add(TableName, nht);
			return nht;
		}

		public HierarchyTable Add(string TableName, string IdField, string ParentIdField, string ForeignIdField, string TextField, string ValueField, string WhereCondition,
			string ToolTipField, string ImageNameField, string UrlField, string TagField)
		{
			HierarchyTable nht = new HierarchyTable(TableName, IdField, ParentIdField, ForeignIdField, TextField, ValueField, WhereCondition, ToolTipField, ImageNameField, UrlField, TagField);
			this.TABLELIST.Add(TableName, nht);
			return nht;
		}

		public HierarchyTable Add(string TableName, string IdField, string ParentIdField, string ForeignIdField, string TextField, ref DataTable dt)
		{
			HierarchyTable nht = new HierarchyTable(TableName, IdField, ParentIdField, ForeignIdField, TextField, ref dt);
			this.TABLELIST.Add(TableName, nht);
			return nht;
		}

		/// <summary>
		/// An unknown name is ignored.
		/// </summary>
		public void Remove(string Name)
		{
			this.TABLELIST.Remove(Name);
		}

		/// <summary>
		/// Drops all registered tables but keeps this table's own settings and DataTable.
		/// </summary>
		public void Clear()
		{
			this.TABLELIST.Clear();
		}
	}
}
