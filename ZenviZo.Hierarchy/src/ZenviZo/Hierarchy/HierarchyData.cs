using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace ZenviZo.Hierarchy
{
  /// <summary>
  /// Provides methods for importing needed data.
  /// </summary>
  public sealed class HierarchyData
  {
    //The TreeView that contains the data.
    private TreeView treeView = new TreeView();

    //The darwing logic.
    private HierarchyChart m_Draw;
    //The path(s) of photo images.
    private string m_PhotoPath = string.Empty;

    //The specification type of photos used in the chart.
    private PhotoSpecificationType m_PhotoSpec = PhotoSpecificationType.UseCommon;

    private HierarchyNodes m_Nodes = null;
    private HierarchyTags m_Tags = null;

    /// <summary>
    /// Suffix for generated "Node&lt;n&gt;" names. It is reset on every load, so generated names
    /// repeat across loads but not within one.
    /// </summary>
    private int count = 0;

    private HierarchyTable m_Table;

    /// <summary>
    /// The data object shares the chart with its node and tag collections.
    /// </summary>
    internal HierarchyData(ref HierarchyChart s) { m_Draw = s; m_Nodes = new HierarchyNodes(ref s); m_Tags = new HierarchyTags(ref s); }

    #region Internal Methods
    /// <summary>
    /// Sets up photo settings before every load. An empty path becomes the application base
    /// directory. A path of two or more characters without a drive letter is put under that
    /// directory with a trailing backslash, for example "pics/" gives BaseDirectory + "pics\". Once
    /// the path starts with a drive letter, later calls leave it unchanged.
    /// </summary>
    private void Init(bool Initialize)
    {
      //Check the photo path value.
      if (m_PhotoPath.Length == 0)
        m_PhotoPath = System.AppDomain.CurrentDomain.BaseDirectory;
      else
        if (m_PhotoPath.Length > 1)
          if (m_PhotoPath[1] != ':')
            m_PhotoPath = System.AppDomain.CurrentDomain.BaseDirectory + m_PhotoPath.Trim('\\', '/') + "\\";

      // The image dictionary is created only when photos are set per node and none exists yet.
      // LoadPhoto's ByFileName branch adds to it.
      if (Initialize)
        if (m_PhotoSpec != PhotoSpecificationType.UseCommon)
          if (m_Draw.NodeImageByKey == null)
            m_Draw.NodeImageByKey = new Dictionary<string, Image>();
    }

    private string LoadPhoto(string PhotoString, ref TreeNode Node)
    {
      string FilePath;
      string strError = string.Empty;
      if (PhotoString.Length == 0)
        strError = "Empty photo string!";
      else
        try
        {
          if (m_PhotoSpec == PhotoSpecificationType.ByFileName)
          {
            FilePath = PhotoString;
            // A second character of ':' marks a drive-rooted path, which is used as is. Anything
            // else is joined to m_PhotoPath with its leading slashes removed.
            if (FilePath[1] == ':')
            { }
            else
              FilePath = m_PhotoPath + FilePath.TrimStart('\\', '/');
            Image Img = Image.FromFile(FilePath);
            // The key is "<position>:<photo string>", for example "0:a.jpg" for the first photo.
            // The index set next is Count - 1 after the add, so the node's ImageIndex equals the
            // number in front of the colon.
            m_Draw.NodeImageByKey.Add(string.Format("{0}:{1}", m_Draw.NodeImageByKey.Count, PhotoString), Img); //Add a photo to the list
            Node.ImageIndex = m_Draw.NodeImageByKey.Count - 1; //Select the photo
          }
          else
            if (m_PhotoSpec == PhotoSpecificationType.ByImageIndex)
            Node.ImageIndex = int.Parse(PhotoString); //Select the photo
          else if (m_PhotoSpec == PhotoSpecificationType.ByKeyName)
            Node.ImageKey = PhotoString; //Select the photo
        }
        catch (Exception e)
        {
          strError = e.Message;
          // Load failures are rethrown, so the calling load method returns this message as its
          // error string. Only an empty photo string returns a message without throwing.
          throw new Exception("Error loading photo: " + strError);
        }
      return strError;
    }

    /// <summary>
    /// The chart takes the filled TreeView and rebuilds. A sub-chart clears its host's rootTree,
    /// while the main chart refreshes its layout.
    /// </summary>
    private void FinishLoadingTreeView()
    {
      //Set the TreeView data container.
      m_Draw.TreeViewControl = treeView;

      m_Draw.BuildTree();

      if (m_Draw.SubChartHost != null)
        m_Draw.SubChartHost.rootTree = null;
      else
        m_Draw.RefreshLayout();
    }
    #endregion

    /// <summary>
    /// Defines how the photos for chart nodes will be specified.
    /// </summary>
    [Category("Hierarchy_Photo")]
    [DefaultValue(typeof(PhotoSpecificationType), "UseCommon")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    [Description("How the photos for chart nodes are specified.")]
    public PhotoSpecificationType PhotoSpecification { get { return m_PhotoSpec; } set { m_PhotoSpec = value; } }

    /// <summary>
    /// Gets or sets the folder path (absolute or relative) of photo files in the system.
    /// </summary>
    [Category("Hierarchy_Photo")]
    [DefaultValue(null)]
    [Description("Folder path (relative or absolute) of photo files in the system.")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    public string PhotoPath { get { return m_PhotoPath; } set { m_PhotoPath = value; } }

    #region Loading Methods

    #region LoadFromXmlFile

    /// <summary>
    /// Load the hierarchy data from a xml file and place it into the chart.
    /// </summary>
    /// <param name="FilePath">The path of the xml data file.</param>
    public string LoadFromXmlFile(string FilePath)
    {
      string ErrorString = string.Empty;
      if (FilePath.Length != 0)
        try
        {
          this.Init(true);

          //Clear any data previously in the TreeView.
          treeView.Nodes.Clear();
          count = 0;

          //Load the xml data.
          if (FilePath.Contains(".xml"))
            this.LoadXmlData(new XmlTextReader(FilePath));
          else
          {
            TextReader tr = new StreamReader(FilePath);
            LoadXmlData(new XmlTextReader(tr));
            tr.Close();
          }
          this.FinishLoadingTreeView();
        }
        catch (XmlException e) { ErrorString = e.Message; }
        catch (Exception e) { ErrorString = e.Message; }
      return ErrorString;
    }
    #endregion

    #region LoadFromXmlContent
    /// <summary>
    /// Loads the hierarchy data from xml string.
    /// </summary>
    /// <param name="FileContent">Xml format string of data.</param>
    public string LoadFromXmlContent(string FileContent)
    {
      string ErrorString = string.Empty;
      if (FileContent.Length != 0) 
        try
        {
          this.Init(true);

          //Clear any data previously in the TreeView.
          treeView.Nodes.Clear();
          count = 0;

          //Load the xml data.
          this.LoadXmlData(
            new XmlTextReader(new StringReader(FileContent)));

          this.FinishLoadingTreeView();
        }
        catch (XmlException e) { ErrorString = e.Message; }
        catch (Exception e) { ErrorString = e.Message; }
      return ErrorString;
    }
    #endregion

    #region LoadXmlData
    /// <summary>
    /// This method converts the data in the xml file into a hierarchy dataset.
    /// </summary>
    /// <param name="reader">The xml data in XmlTextReader format.</param>
    private void LoadXmlData(XmlTextReader reader)
    {
      // External resources referenced by the document, such as a DTD, are not fetched while
      // reading.
      reader.XmlResolver = null;
      // Repainting is suspended while nodes are added and resumed by EndUpdate at the end.
      treeView.BeginUpdate();
      TreeNode parentNode = null;
      while (reader.Read())
      {
        if (reader.NodeType == XmlNodeType.Element)
        {
          //The configuration node found
          if (reader.Name == ChartDefaults.ConfigKeyTwo)
          {
            int i = reader.AttributeCount;
            if (i > 0)
              for (int j = 0; j < i; j++)
              {
                reader.MoveToAttribute(j);
                string tmpValue = reader.Value;

                if (reader.Name == ChartDefaults.ConfigKeyThree)
                  m_PhotoPath = tmpValue;
                else
                  if (reader.Name == ChartDefaults.ConfigKeyFour)
                {
                  string[] ss = Enum.GetNames(typeof(PhotoSpecificationType));
                  string sValue = tmpValue.ToLower();
                  foreach (string s in ss)
                    if (s.ToLower() == sValue)
                    {
                      // Only a value that matches an enum name, ignoring case, changes
                      // m_PhotoSpec. Unknown values keep the current setting.
                      m_PhotoSpec = (PhotoSpecificationType)Enum.Parse(typeof(PhotoSpecificationType), tmpValue, true);
                      break;
                    }
                }
              }
            // The photo path and specification just read are set up as before any load.
            this.Init(true);
          }
            //The node list found, continue with its elements
          else if (reader.Name == ChartDefaults.ConfigKeyFive)
            break;
        }
      }
      // This loop continues from the reader position where the first loop stopped, just after the
      // ConfigKeyFive element. Elements before that point are read only as configuration.
      while (reader.Read())
      {
        //The "Element" node found
        if (reader.NodeType == XmlNodeType.Element)
        {
          if (reader.Name == "Element")
          {
            //Get a new node
            TreeNode _childNode = new TreeNode();
            // IsEmptyElement is read before the attribute loop, because after MoveToAttribute the
            // reader sits on an attribute node and IsEmptyElement no longer describes the element.
            bool _isEmptyElement = reader.IsEmptyElement;

            int i = reader.AttributeCount;
            if (i > 0)
              for (int j = 0; j < i; j++)
              {
                reader.MoveToAttribute(j);
                string tmpValue = reader.Value;

                switch (reader.Name)
                {
                  case "Text": _childNode.Text = tmpValue; break;
                  // IDs become node names with spaces replaced by '_', for example " Sales Lead "
                  // gives "Sales_Lead". A blank ID gets a generated "Node<n>" name.
                  case "ID": _childNode.Name = tmpValue.Trim().Replace(' ', '_'); if (_childNode.Name.Length == 0) _childNode.Name = "Node" + count++; break;
                  case "ToolTipText": _childNode.ToolTipText = tmpValue; break;
                  case "Image": LoadPhoto(tmpValue, ref _childNode); break;
                  case "StateImageKey": _childNode.StateImageKey = tmpValue; break;
                  case "Tag": _childNode.Tag = tmpValue; break;
                  // Only the exact lowercase "true" expands. ExportXml writes "true" or "false".
                  case "Expanded": if (tmpValue == "true") _childNode.Expand(); else _childNode.Collapse(); break;
                  // Unrecognised attributes are appended to Text, joined by "  -  ", for example
                  // Text="Ann" Role="Lead" gives "Ann  -  Lead". An unrecognised attribute that
                  // comes before Text is overwritten when Text is read.
                  default:
                    if (_childNode.Text.Length == 0)
                      _childNode.Text = tmpValue;
                    else
                      _childNode.Text += "  -  " + tmpValue;
                    break;
                }
              }

            //Maintain the node nusage index setting
            if (_childNode.Name.Length == 0)
              _childNode.Name = "Node" + count++;

            if (parentNode != null)
              parentNode.Nodes.Add(_childNode);
            else
              treeView.Nodes.Add(_childNode);

            //Now to see if this is an empty element or not
            if (!_isEmptyElement)
              parentNode = _childNode;
          }

        }
        else if (reader.NodeType == XmlNodeType.EndElement)
        {
          // Each closing Element steps back up one level. For a top-level node Parent is null, so
          // later nodes go back to treeView.Nodes.
          if (reader.Name == "Element")
            parentNode = parentNode.Parent;
        }
        else if (reader.NodeType == XmlNodeType.None)
          break;
      }
      treeView.EndUpdate();
      reader.Close();
    }

    #endregion

    #region ExportXml

    internal string ExportXml(TreeView treeView)
    {
      string _Return = string.Empty;
      if (treeView != null)
      {
        System.IO.StringWriter writer = new StringWriter();
        XmlTextWriter textWriter = new XmlTextWriter(writer);
        textWriter.Formatting = System.Xml.Formatting.Indented;

        textWriter.WriteStartDocument();
        // The layout mirrors LoadXmlData: a root, a ConfigKeyTwo element holding photo path and
        // specification, then a ConfigKeyFive element wrapping nested Element entries. Its output
        // can be loaded again with LoadFromXmlContent.
        textWriter.WriteStartElement(ChartDefaults.ConfigKeyOne);

        #region Configuration
        textWriter.WriteStartElement(ChartDefaults.ConfigKeyTwo);
        textWriter.WriteAttributeString(ChartDefaults.ConfigKeyThree, m_PhotoPath);
        textWriter.WriteAttributeString(ChartDefaults.ConfigKeyFour, m_PhotoSpec.ToString());
        textWriter.WriteEndElement();
        #endregion

        #region Node Elements
        textWriter.WriteStartElement(ChartDefaults.ConfigKeyFive);
        WriteXmlContent(treeView.Nodes, ref textWriter);
        textWriter.WriteEndElement();
        #endregion

        textWriter.WriteEndElement();
        // The text comes from a StringWriter, so its declaration names UTF-16. That is accepted
        // when the string is parsed back from a StringReader.
        _Return = writer.ToString();
        textWriter.Close();
      }
      return _Return;
    }
    #endregion

    private void WriteXmlContent(TreeNodeCollection nodeCollection, ref XmlTextWriter textWriter)
    {
      for (int i = 0; i < nodeCollection.Count; i++)
      {
        TreeNode node = nodeCollection[i];
        string PhotoKey = string.Empty;

        textWriter.WriteStartElement("Element");

        textWriter.WriteAttributeString("Text", node.Text);
        textWriter.WriteAttributeString("ID", node.Name);
        textWriter.WriteAttributeString("Expanded", node.IsExpanded ? "true" : "false");

        if (m_PhotoSpec == PhotoSpecificationType.ByFileName)
        {
          Int32 num = node.ImageIndex;
          string numString = num.ToString();

          // The node's ImageIndex is matched to the number at the start of a key written by
          // LoadPhoto. The text after the first ':' is the original photo string, for example
          // "1:b.jpg" gives "b.jpg".
          foreach (string Key in m_Draw.NodeImageByKey.Keys)
            if (Key.StartsWith(numString))
            {
              PhotoKey = Key.Substring(Key.IndexOf(':') + 1);
              break;
            }
        }
        else if (m_PhotoSpec == PhotoSpecificationType.ByKeyName)
          PhotoKey = node.ImageKey;
        else if (m_PhotoSpec == PhotoSpecificationType.ByImageIndex)
          PhotoKey = node.ImageIndex.ToString();

        textWriter.WriteAttributeString("Image", PhotoKey);

        textWriter.WriteAttributeString("StateImageKey", node.StateImageKey);
        if (node.Tag != null)
          textWriter.WriteAttributeString("Tag", node.Tag.ToString());

        if (node.Nodes.Count > 0)
          WriteXmlContent(node.Nodes, ref textWriter);

        textWriter.WriteEndElement();
      }
    }

    #region LoadFromCsvFile
    /// <summary>
    /// Loads the hierarchy data from the specified csv file.
    /// </summary>
    /// <param name="FilePath">The path of the csv file.</param>
    /// <param name="CommaString">String of the comma(s) to be returned to its original format when the comma(s) in the original data have been expressed as combined symbols, which is needed by comma-split into columns.</param>
    public string LoadFromCsvFile(string FilePath, string CommaString)
    {
      string ErrorString = string.Empty;
      if (FilePath.Length != 0)
      {
        string[] Content = System.IO.File.ReadAllLines(FilePath);
        ErrorString = LoadFromCsvContent(ref Content, CommaString);
      }
      return ErrorString;
    }

    /// <summary>
    /// Loads hierarchy data from the specified data content encoded with csv format.
    /// </summary>
    /// <param name="FileContent">The string of content encoded with csv format.</param>
    /// <param name="CommaString">String of the comma(s) to be returned to its original format when the comma(s) in the original data have been expressed as combined symbols, which is needed by comma-split into columns.</param>
    public string LoadFromCsvContent(string FileContent, string CommaString)
    {
      string ErrorString = string.Empty;
      if (FileContent.Length != 0)
      {
        // Lines are split only on Environment.NewLine, so text using a different line ending stays
        // one line.
        string[] Content = System.Text.RegularExpressions.Regex.Split(FileContent, System.Environment.NewLine);
        ErrorString = LoadFromCsvContent(ref Content, CommaString);
      }
      return ErrorString;
    }

    private string LoadFromCsvContent(ref string[] FileContent, string CommaString)
    {
      string[] SubContent;
      string ErrorString = string.Empty;
      try
      {
        this.Init(true);

        //clear current nodes
        treeView.Nodes.Clear();
        count = 0;

        // The first line is the header. Its fields, lowercased, become the column names, and their
        // number fixes how many fields each row must have.
        SubContent = FileContent[0].Split(new char[] { ',' });
        int ColumnCount = SubContent.GetLength(0);
        DataTable DTable = new DataTable();
        for (int i = 0; i < ColumnCount; i++)
          DTable.Columns.Add(SubContent[i].ToLower(), System.Type.GetType("System.String"));
        int limit = FileContent.GetLength(0);
        for (int j = 1; j < limit; j++)
        {
          if (FileContent[j].Length == 0) continue;
          SubContent = (FileContent[j]).Split(new char[] { ',' });
          DataRow Row = DTable.NewRow();
          if (CommaString != ",")
            if (CommaString.Length != 0)
              for (int k = 0; k < ColumnCount; k++)
                if (SubContent[k].Contains(CommaString))
                  SubContent[k] = SubContent[k].Replace(CommaString, ",");
          // A row with fewer fields than the header throws, and the message is returned. Extra
          // fields are ignored.
          for (int m = 0; m < ColumnCount; m++)
            Row[m] = SubContent[m];
          DTable.Rows.Add(Row);
        }
        ErrorString = LoadFromDataTable(ref DTable);

        this.FinishLoadingTreeView();
      }
      catch (Exception ex)
      {
        ErrorString = ex.Message;
      }
      return ErrorString;
    }
    #endregion

    #region GetAsDataTable
    /// <summary>
    /// Returns all nodes of the chart as rows of a table.
    /// </summary>
    public DataTable GetAsDataTable()
    {
      DataTable DTable = new DataTable();
      DTable.Columns.Add("ID");
      DTable.Columns.Add("ParentID");
      DTable.Columns.Add("Text");
      DTable.Columns.Add("Description");
      DTable.Columns.Add("Tag");
      DTable.Columns.Add("Name");

      foreach (TreeNode Node in NodeList)
      {
        string[] Lines = Node.Text.Split(new char[] { '\n' });
        string Description = string.Empty;
        if (Lines.Length > 2)
        {
          Description = Node.Text;
          Description = Description.Substring(Description.IndexOf('\n') + 1);
          Description = Description.Substring(Description.IndexOf('\n') + 1);
        }

        DTable.Rows.Add(new object[] {
          Lines[0].TrimEnd('\r'),
          (Node.Parent != null) ? Node.Parent.Text.Split(new char[] { '\n' })[0].TrimEnd('\r') : string.Empty,
          (Lines.Length > 1) ? Lines[1] : string.Empty,
          Description,
          (Node.Tag != null) ? Node.Tag.ToString() : string.Empty,
          Node.Name });
      }
      return DTable;
    }
    #endregion

    #region LoadFromTables

    #region LoadFromDataTable
    /// <summary>
    /// Returns all data rows in one table as one-level data and displays the table into the chart window.
    /// </summary>
    /// <param name="DTable">A DataTable object constructed by builder.</param>
    public string LoadFromDataTable(ref DataTable DTable, bool ClearPhotos = true)
    { return LoadFromDataTable(ref DTable, true, null, ClearPhotos); }

    /// <summary>
    /// Columns are read by position: 0 id, 1 parent id, 2 text, then optional 3 name, 4 tooltip, 5
    /// photo, 6 state image key, 7 tag. Initialize is false only when filling a given node
    /// collection.
    /// </summary>
    private string LoadFromDataTable(ref DataTable DTable, bool Initialize, TreeNodeCollection Nodes, bool ClearPhotos)
    {
      string ErrorString = string.Empty;
      try
      {
        if (Initialize)
        {
          this.Init(ClearPhotos);

          //Clear current nodes
          if (DTable == null) { ErrorString = "Null input DataTable!"; return ErrorString; }
          if (DTable.Rows.Count == 0) { ErrorString = "Empty input DataTable!"; return ErrorString; }
          treeView.Nodes.Clear();
        }
        string Selector = "[{1}]={0}";
        string NodeID = "0";
        // The root marker depends on the parent column's type: "0" for non-text columns, an empty
        // string for char or string columns.
        TypeCode columnTypeCode = Type.GetTypeCode(DTable.Columns[1].DataType);
        if (columnTypeCode == TypeCode.Char || columnTypeCode == TypeCode.String)
        {
          Selector = "TRIM([{1}])='{0}'";
          NodeID = string.Empty;
        }
        // A column named by its expression, e.g. trim([parent]), needs its ']' escaped in brackets.
        Selector = Selector.Replace("{1}", DTable.Columns[1].ColumnName.Replace("]", "\\]"));
        // Blank parent cells are rewritten to the root marker so those rows are picked up as
        // roots.
        for (int i = DTable.Rows.Count - 1; i >= 0; i--)
          if (DTable.Rows[i][1].ToString().Length == 0)
            DTable.Rows[i][1] = NodeID;

        if (Initialize) //Root
        {
          count = 0;
          this.AddTableRow(ref DTable, NodeID, treeView.Nodes, Selector);

          this.FinishLoadingTreeView();
        }
        else
          this.AddTableRow(ref DTable, NodeID, Nodes, Selector);
      }
      catch (Exception ex)
      {
        ErrorString = ex.Message;
      }
      return ErrorString;
    }

    private void AddTableRow(ref DataTable DTable, string NodeID, TreeNodeCollection Nodes, string Selector)
    {
      DataRow[] Rows = DTable.Select(string.Format(Selector, NodeID));
      int ColumnCount = DTable.Columns.Count;

      for (int i = 0; i <= Rows.Length - 1; i++)
      {
        DataRow Row = Rows[i];
        TreeNode _childNode = new TreeNode();

        #region Columns
        _childNode.Text = Row[2].ToString();

        if (ColumnCount > 3)
        {
          _childNode.Name = Row[3].ToString().Trim().Replace(' ', '_');
          // A blank name, or a single space that became "_", falls back to the row's id.
          if (_childNode.Name.Length == 0 || _childNode.Name == "_") _childNode.Name = Row[0].ToString();
          if (ColumnCount > 4)
          {
            _childNode.ToolTipText = Row[4].ToString();
            if (ColumnCount > 5)
            {
              this.LoadPhoto(Row[5].ToString(), ref _childNode);
              if (ColumnCount > 6)
              {
                _childNode.StateImageKey = Row[6].ToString();
                if (ColumnCount > 7)
                  _childNode.Tag = Row[7].ToString();
              }
            }
          }
        }
        #endregion

        Nodes.Add(_childNode);
        // Each added row's id becomes the parent key for the next level down.
        this.AddTableRow(ref DTable, Row[0].ToString(), _childNode.Nodes, Selector);
      }
    }

    /// <summary>
    /// Column names are the values of the first `limit` public fields of the type named here. A
    /// Type object is passed in place of an instance, so only static or constant fields can be
    /// read. If the name doesn't resolve, GetType returns null and the call throws.
    /// </summary>
    private static DataTable InitialTable(int limit)
    {
      DataTable _Table = new DataTable();
      int i = 0;
      foreach (System.Reflection.FieldInfo fieldinfo in Type.GetType("ZenviZo.Comprehension+TN").GetFields())
      {
        if (i++ >= limit) break;
        _Table.Columns.Add(fieldinfo.GetValue(Type.GetType("ZenviZo.Comprehension+TN")).ToString());
      }
      return _Table;
    }
    #endregion

    #region LoadFromTables
    /// <summary>
    /// Returns like same as database styles of tables with foreign keys so that the target multidimensional data will be presented in the chart window.
    /// </summary>
    public string LoadFromTables()
    {
      string ErrorString = string.Empty;
      try
      {
        this.Init(true);

        // The tables are read from the Table property. A null or empty list returns a message and
        // leaves the current tree as is.
        if (m_Table == null) { ErrorString = "Null input Table!"; return ErrorString; }
        if (m_Table.TABLELIST.Count == 0) { ErrorString = "Empty input Table!"; return ErrorString; }

        //clear current nodes
        treeView.Nodes.Clear();
        count = 0;

        TreeNodeCollection Nodes = treeView.Nodes;
        string Selector = string.Empty;
        ErrorString = this.AddTable(ref m_Table, ref Nodes, Selector);

        this.FinishLoadingTreeView();
      }
      catch (Exception ex)
      {
        ErrorString = ex.Message;
      }
      return ErrorString;
    }

    private string AddTable(ref HierarchyTable o_Table, ref TreeNodeCollection Nodes, string LastID)
    {
      string ErrorString = string.Empty;
      try
      {
        if (o_Table.TABLELIST != null)
          if (o_Table.TABLELIST.Count > 0)
            foreach (HierarchyTable table in o_Table.TABLELIST.Values)
            {
              HierarchyTable o = table;
              ErrorString = this.AddData(ref o, ref Nodes, LastID);
              if (ErrorString.Length != 0) break;
              foreach (TreeNode Node in Nodes)
              {
                TreeNodeCollection Nodes1 = Node.Nodes;
                // Each node already in this collection becomes the parent for the child table's
                // rows, keyed by the id held in its SelectedImageKey. This includes nodes added by
                // earlier sibling tables.
                ErrorString = this.AddTable(ref o, ref Nodes1, Node.SelectedImageKey);
                if (ErrorString.Length != 0) break;
              }
              if (ErrorString.Length != 0) break;
            }
      }
      catch (Exception ex)
      {
        ErrorString = ex.Message;
      }
      return ErrorString;
    }

    private string AddData(ref HierarchyTable o_Table, ref TreeNodeCollection Nodes, string LastID)
    {
      string Selector = string.Empty, NodeID = string.Empty;
      string ErrorString = string.Empty;
      try
      {
        if (o_Table.dataTable != null)
        {
          DataTable DTable = o_Table.dataTable;
          if (DTable != null)
          {
            // With a parent id field, the same root rules as LoadFromDataTable apply. Without one,
            // Selector stays empty and every row is selected.
            string PIDField = o_Table.m_ParentIdField; if (PIDField != string.Empty)
            {
              Selector = "[{1}]={0}";
              NodeID = "0";
              TypeCode columnTypeCode = Type.GetTypeCode(DTable.Columns[PIDField].DataType);
              if (columnTypeCode == TypeCode.Char || columnTypeCode == TypeCode.String)
              {
                Selector = "TRIM([{1}])='{0}'";
                NodeID = string.Empty;
              }
              Selector = Selector.Replace("{1}", DTable.Columns[PIDField].ColumnName);
              for (int i = DTable.Rows.Count - 1; i >= 0; i--)
                if (DTable.Rows[i][PIDField].ToString().Length == 0)
                  DTable.Rows[i][PIDField] = NodeID;
            }

            if (DTable != null) this.GetTableRow(ref o_Table, ref DTable, NodeID, Nodes, Selector, LastID);
          }
        }
      }
      catch (Exception ex)
      {
        ErrorString = ex.Message;
      }
      return ErrorString;
    }

    private void GetTableRow(ref HierarchyTable o_Table, ref DataTable DTable, string NodeID, TreeNodeCollection Nodes, string Selector, string LastID)
    {
      DataRow[] Rows = DTable.Select(string.Format(Selector, NodeID));
      TreeNode _childNode = null;
      string FIDField = o_Table.m_ForeignIdField;

      for (int i = 0; i < Rows.Length; i++)
      {
        DataRow Row = Rows[i];

        #region Arranges
        // With a foreign id field, only rows whose foreign id equals the parent's id (LastID)
        // become nodes. Without one, every selected row is used.
        if (FIDField != string.Empty && Row[FIDField].ToString() != LastID)
        {
          //A pending multi-field node is only finished on the last row
          if (!o_Table.m_TextField.Contains("+") || i != Rows.Length - 1 || _childNode == null || _childNode.Text == string.Empty)
            continue;
        }
        else
        {
          Encoding enc = Encoding.GetEncoding(437);
          byte[] szText0 = { 179 };
          char[] szText = enc.GetChars(szText0);

          // When TextField contains '+', all selected rows are merged into one node. Its Text gets
          // the field names once and then each row's values, and the node is added only after the
          // last selected row.
          if (o_Table.m_TextField.Contains("+")) //multi
          {
            if (_childNode == null) _childNode = new TreeNode();
            string[] s_caption = o_Table.m_TextField.Split('+');
            if (_childNode.Text == string.Empty)
            {
              foreach (string stringcaption in s_caption)
                _childNode.Text = string.Format(":{0}:{1}:", _childNode.Text, stringcaption, szText[0]);
              _childNode.Text = _childNode.Text.TrimEnd(szText[0]);
            }
            _childNode.Text += ":";
            foreach (string stringcaption in s_caption)
              _childNode.Text = string.Format(":{0}:{1}:", _childNode.Text, Row[stringcaption], szText[0]);
            _childNode.Text = _childNode.Text.TrimEnd(szText[0]);
            // Rows before the last only add to the merged text. The id, tag, name and the add
            // below happen once, for the last row.
            if (i != Rows.Length - 1) continue;
          }
          else
            _childNode = new TreeNode(Row[o_Table.m_TextField].ToString()); //text
        }

        // SelectedImageKey carries the record id of the row. AddTable later passes it as LastID
        // for the child tables, so overwriting it elsewhere breaks the linking between tables.
        if (o_Table.m_IdField != string.Empty) _childNode.SelectedImageKey = Row[o_Table.m_IdField].ToString(); //id

        if (o_Table.m_TagField != null && o_Table.m_TagField != string.Empty)
        {
          _childNode.Tag = Row[o_Table.m_TagField].ToString(); //tag
        }
        else
          _childNode.Tag = o_Table.m_TableName; //tag

        if (o_Table.m_ValueField != null) _childNode.Name = Row[o_Table.m_ValueField].ToString().Trim().Replace(' ', '_'); //name
        else _childNode.Name = _childNode.Tag.ToString() + ":" + (o_Table.m_IdField.Length != 0 ? _childNode.SelectedImageKey : NodeID);

        if (o_Table.m_ToolTipField != null) _childNode.ToolTipText = Row[o_Table.m_ToolTipField].ToString(); //tooltip

        if (o_Table.m_ImageNameField != null) this.LoadPhoto(Row[o_Table.m_ImageNameField].ToString(), ref _childNode); //photo

        if (o_Table.m_UrlField != null) _childNode.StateImageKey = Row[o_Table.m_UrlField].ToString(); //url
        #endregion

        Nodes.Add(_childNode);
        // An empty Selector comes from a table with no parent id field. Its rows are all added
        // flat at this level and get no children.
        if (Selector != string.Empty) //Neglect childnode if Selector is empty
          this.GetTableRow(ref o_Table, ref DTable, Row[o_Table.m_IdField].ToString(), _childNode.Nodes, Selector, LastID);
      }
    }
    #endregion

    #endregion

    #region LoadFromArray
    /// <summary>
    /// Loads data from the specified Array object one with three columns.
    /// </summary>
    /// <param name="Array">The mutable array of string.</param>
    public string LoadFromArray(ref string[][] Array)
    {
      string ErrorString = string.Empty;
      try
      {
        this.Init(true);

        if (Array == null) { ErrorString = "Null input Array!"; return ErrorString; }
        if (Array.GetLength(0) == 0) { ErrorString = "Empty input Array!"; return ErrorString; }
        // The first row's length sets the column count. At least three columns (id, parent, text)
        // are required by LoadFromDataTable.
        int ColumnCount = Array[0].GetLength(0);
        if (ColumnCount < 3) { ErrorString = "Invalid Content, minimum three coluns!"; return ErrorString; }
        DataTable DTable = InitialTable(ColumnCount);
        for (int i = 0; i < Array.GetLength(0); i++)
          DTable.LoadDataRow(Array[i], true);
        ErrorString = LoadFromDataTable(ref DTable);
      }
      catch (Exception ex)
      {
        ErrorString = ex.Message;
      }
      return ErrorString;
    }
    #endregion

    #region LoadFromArray
    /// <summary>
    /// Loads data from the specified Array object.
    /// </summary>
    /// <param name="Array">The mutable array of string.</param>
    public string LoadFromArray(ref string[,] Array)
    {
      string ErrorString = string.Empty;
      try
      {
        this.Init(true);

        if (Array == null) { ErrorString = "Null input Array!"; return ErrorString; }
        if (Array.GetLength(0) == 0) { ErrorString = "Empty input Array!"; return ErrorString; }
        int ColumnCount = Array.GetLength(1);
        if (ColumnCount < 3) { ErrorString = "Invalid Content, minimum three coluns!"; return ErrorString; }
        DataTable DTable = InitialTable(ColumnCount);
        for (int i = 0; i < Array.GetLength(0); i++)
        {
          List<string> SubA = new List<string>();
          for (int j = 0; j < ColumnCount; j++)
            SubA.Add(Array[i, j]);
          DTable.LoadDataRow(SubA.ToArray(), true);
        }
        ErrorString = LoadFromDataTable(ref DTable);
      }
      catch (Exception ex)
      {
        ErrorString = ex.Message;
      }
      return ErrorString;
    }
    #endregion

    #region LoadFromDatabase

    #region LoadFromDatabase - Using Connection String

    /// <summary>
    /// Loads data from a specified database table of the data storage with its related string connection using NoDesign/ADO.NET build-in data provider.
    /// </summary>
    /// <param name="ConnectionString">The string of the specified connection to the data storage.</param>
    /// <param name="DBMSType">The enumerator constant for the connection/DBMS type.</param>
    /// <param name="TableName">The name of the databse table.</param>
    /// <param name="IdField">The name of the Field for Id value.</param>
    /// <param name="ParentIdField">The name of the Field for Parent-Id value.</param>
    /// <param name="TextField">The name of the Field for Text value.</param>
    public string LoadFromDatabase(string ConnectionString, DBMSType DBMSType, string TableName, string IdField, string ParentIdField, string TextField)
    {
      return LoadFromDatabase(ConnectionString, DBMSType, TableName, IdField, ParentIdField, TextField, string.Empty, string.Empty);
    }

    /// <summary>
    /// Loads data from a specified database table of the data storage with the related string connection.
    /// </summary>
    /// <param name="ConnectionString">The string of the specified connection to the data storage.</param>
    /// <param name="DBMSType">The enumerator constant for the connection/DBMS type.</param>
    /// <param name="TableName">The name of the databse table.</param>
    /// <param name="IdField">The name of the Field for Id value.</param>
    /// <param name="ParentIdField">The name of the Field for Parent-Id value.</param>
    /// <param name="TextField">The name of the Field for Text value.</param>
    /// <param name="ValueField">The name of the Field for Value value.</param>
    /// <param name="WhereCondition">The search-condition of a selection statement.</param>
    public string LoadFromDatabase(string ConnectionString, DBMSType DBMSType, string TableName, string IdField, string ParentIdField, string TextField, string ValueField, string WhereCondition)
    {
      string ErrorString = string.Empty;
      try
      {
        DatabaseAccess Connection = new DatabaseAccess(ConnectionString, DBMSType);
        ErrorString = LoadFromDatabase(Connection.GetConnection(), TableName, IdField, ParentIdField, TextField, ValueField, WhereCondition);
        Connection.CloseConnection();
      }
      catch (Exception e)
      {
        ErrorString = e.Message;
      }
      return ErrorString;
    }

    /// <summary>
    /// Loads data from a specified database table with a specified connection to the existing data storage.
    /// </summary>
    /// <param name="Connection">The specified connection to the data storage.</param>
    /// <param name="TableName">The name of the databse table.</param>
    /// <param name="IdField">The name of the Field for Id value.</param>
    /// <param name="ParentIdField">The name of the Field for Parent-Id value.</param>
    /// <param name="TextField">The name of the Field for Text value.</param>
    public string LoadFromDatabase(System.Data.Common.DbConnection Connection, string TableName, string IdField, string ParentIdField, string TextField)
    {
      return LoadFromDatabase(Connection, TableName, IdField, ParentIdField, TextField, string.Empty, string.Empty);
    }

    /// <summary>
    /// Loads data from a specified database table with a specified connection to the existing data storage.
    /// </summary>
    /// <param name="Connection">The specified connection to the data storage.</param>
    /// <param name="TableName">The name of the databse table.</param>
    /// <param name="IdField">The name of the Field for Id value.</param>
    /// <param name="ParentIdField">The name of the Field for Parent-Id value.</param>
    /// <param name="TextField">The name of the Field for Text value.</param>
    /// <param name="ValueField">The name of the Field for Value value.</param>
    /// <param name="WhereCondition">Supplemental condition statement.</param>
    public string LoadFromDatabase(System.Data.Common.DbConnection Connection, string TableName, string IdField, string ParentIdField, string TextField, string ValueField, string WhereCondition)
    {
      return LoadFromDatabase(Connection, TableName, IdField, ParentIdField, TextField, ValueField, WhereCondition, string.Empty, string.Empty);
    }

    /// <summary>
    /// Loads data from a specified database table with a specified connection to the existing data storage.
    /// </summary>
    /// <param name="Connection">The specified connection to the data storage.</param>
    /// <param name="TableName">The name of the databse table.</param>
    /// <param name="IdField">The name of the Field for Id value.</param>
    /// <param name="ParentIdField">The name of the Field for Parent-Id value.</param>
    /// <param name="TextField">The name of the Field for Text value.</param>
    /// <param name="ValueField">The name of the Field for Value value.</param>
    /// <param name="WhereCondition">Supplemental condition statement.</param>
    /// <param name="ToolTipField">The name of the Field for ToolTip value.</param>
    /// <param name="ImageFileField">The name of the Field for ImageFile value.</param>
    public string LoadFromDatabase(System.Data.Common.DbConnection Connection, string TableName, string IdField, string ParentIdField, string TextField, string ValueField, string WhereCondition, string ToolTipField, string ImageFileField)
    {
      // ValueField defaults to TextField so the query always yields the name column in position 3.
      if (ValueField.Length == 0) ValueField = TextField;
      // The six columns are ordered to match the positions AddTableRow reads: id, parent, text,
      // name, tooltip, image. NULL aliases keep the count at six when tooltip or image is not
      // given.
      string QueryString = "select {0}, {1}, {2}, {3}, {4}, {5} from {6} ";
      object[] _Param = { IdField,
                          ParentIdField,
                          TextField,
                          ValueField,
                          (ToolTipField == string.Empty) ? "NULL as HIERARCHYTOOLTIP" : ToolTipField,
                          (ImageFileField == string.Empty) ? "NULL as HIERARCHYIMAGE" : ImageFileField,
                          TableName };
      string Query = string.Format(QueryString, _Param);
      // QueryString ends in a space, so the condition follows "from <table> " directly.
      if (WhereCondition.Length != 0)
        Query += string.Format("where {0}", WhereCondition);
      return LoadFromDatabase(Connection, Query);
    }

    /// <summary>
    /// Loads data by the query string from the specified database table with a specified connection to the existing data storage.
    /// </summary>
    /// <param name="Connection">The specified connection to the data storage.</param>
    /// <param name="Query">The string taken to select records from specified fields of a table.</param>
    public string LoadFromDatabase(System.Data.Common.DbConnection Connection, string Query)
    {
      string ErrorString = string.Empty;
      try
      {
        this.Init(true);

        if (Connection == null) { ErrorString = "Connect to Null data context object!"; return ErrorString; }
        if (Connection.ConnectionString.Length == 0) { ErrorString = "Empty connection object!"; return ErrorString; }
        DatabaseAccess cB = new DatabaseAccess(ref Connection);
        // An already open connection is used as is. Otherwise it is opened here, and an opening
        // error is returned without loading.
        if (Connection.State != ConnectionState.Open)
        {
          ErrorString = cB.OpenConnection();
          if (ErrorString != string.Empty)
            return ErrorString;
        }
        DataTable DTable = cB.QueryTable(Query);
        ErrorString = LoadFromDataTable(ref DTable);
      }
      catch (Exception ex)
      {
        ErrorString = ex.Message;
      }
      return ErrorString;
    }
    #endregion

    #region LoadFromDatabase - Not using Connection String
    /// <summary>
    /// Loads data from a specified database table of data storage with its related string's connection using NoDesign/ADO.NET build-in data provider.
    /// </summary>
    /// <param name="ConnectionString">The string of the specified connection to the data storage.</param>
    /// <param name="DBMSType">The enumerator constant for the connection/DBMS type.</param>
    /// <param name="TableName">The name of the databse table.</param>
    /// <param name="FieldsArray">The string array of all concerned field names of the database table taken to be selected.</param>
    /// <param name="WhereCondition">The search-condition of a selection statement.</param>
    public string LoadFromDatabase(string ConnectionString, DBMSType DBMSType, string TableName, string[] FieldsArray, string WhereCondition)
    {
      string ErrorString = string.Empty;
      try
      {
        DatabaseAccess Connection = new DatabaseAccess(ConnectionString, DBMSType);
        ErrorString = LoadFromDatabase(Connection.GetConnection(), TableName, FieldsArray, WhereCondition);
        Connection.CloseConnection();
      }
      catch (Exception e)
      {
        ErrorString = e.Message;
      }
      return ErrorString;
    }

    /// <summary>
    /// Loads data from a specified database table with an exsiting data storage with a specified connection.
    /// </summary>
    /// <param name="Connection">The connection to the database.</param>
    /// <param name="TableName">The name of the databse table.</param>
    /// <param name="FieldsArray">The string array of all concerned field names of the database table taken to be selected.</param>
    /// <param name="WhereCondition">The search-condition of a selection statement.</param>
    public string LoadFromDatabase(System.Data.Common.DbConnection Connection, string TableName, string[] FieldsArray, string WhereCondition)
    {
      StringBuilder sb = new StringBuilder("select ");
      // Fields must be listed in the positional order AddTableRow reads, starting with id, parent
      // id and text.
      foreach (string s in FieldsArray)
        sb.AppendFormat("trim([{0}]),", s);
      string str = sb.ToString();
      string FilterCondition = str.TrimEnd(',') + " from " + TableName;
      if (WhereCondition.Length != 0)
        FilterCondition += string.Format(" where {0}", WhereCondition);

      return LoadFromDatabase(Connection, FilterCondition);
    }
    #endregion
    #endregion
    #endregion

    #region Chart Controls
    /// <summary>
    /// Expands all nodes in the chart.
    /// </summary>
    public void ExpandAll()
    {
      // A sub-chart expands directly and records the state on its host. The main chart runs its
      // menu's Expand All handler so the menu state stays in step.
      if (m_Draw.IsSubChart)
      {
        if (m_Draw.TreeViewControl != null)
        {
          m_Draw.ExpandAllAndRefresh();
          m_Draw.SubChartHost.allExpanded = true;
        }
      }
      else
      {
        m_Draw.ChartPanelList[0].ChartMenu.tsiExpandAll_Click(null, null);
      }
    }

    /// <summary>
    /// Collpases all nodes in the chart.
    /// </summary>
    public void CollapseAll()
    {
      if (m_Draw.IsSubChart)
      {
        if (m_Draw.TreeViewControl != null)
        {
          m_Draw.CollapseAllNodes();
          m_Draw.SubChartHost.allCollapsed = true;
        }
      }
      else
      {
        m_Draw.ChartPanelList[0].ChartMenu.tsiCollapseAll_Click(null, null);
      }
    }

    /// <summary>
    /// Expand the chart until specified level.
    /// </summary>
    /// <param name="Level">The specified level until which all nodes will be expanded.</param>
    public void ExpandChartUptoLevel(int Level)
    {
      if (m_Draw.IsSubChart)
      {
        if (m_Draw.TreeViewControl != null)
        {
          // ExpandToLevel's result is kept as allExpanded. Level 0 counts as fully collapsed.
          m_Draw.SubChartHost.allExpanded = m_Draw.ExpandToLevel(Level);
          m_Draw.SubChartHost.allCollapsed = (Level == 0);
        }
      }
      else
      {
        bool OE = m_Draw.ExpandToLevel(Level);
        m_Draw.RefreshLayout();
        foreach (ChartItem m_menu in m_Draw.ChartPanelList)
        {
          // Collapse All is disabled at level 0 and Expand All when everything is already
          // expanded, in every panel and the first panel's menu.
          m_menu.CollapseAllItem.Enabled = (Level != 0); m_menu.ExpandAllItem.Enabled = !OE;
        }
        m_Draw.ChartPanelList[0].ChartMenu.tsiCollapseAll.Enabled = Level != 0; m_Draw.ChartPanelList[0].ChartMenu.tsiExpandAll.Enabled = !OE;
      }
    }

    /// <summary>
    /// Gets node with specified name.
    /// </summary>
    /// <param name="Name">A node's name.</param>
    public TreeNode NodeByName(String Name) { return m_Draw.FindTreeNode(Name); }

    /// <summary>
    /// Gets the TreeView(tree node) collection of the chart data.
    /// </summary>
    [Category("Hierarchy_Node")]
    [Description("Collection of all tree nodes in the chart. Accessible in the code window only.")]
    [DefaultValue(null)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    public IList<TreeNode> NodeList { get { return m_Draw.GetAllNodes(); } }

    /// <summary>
    /// Gets all nodes in the chart which are in roder with left-to-right and top-to-bottom.
    /// </summary>
    [Category("Hierarchy_Node")]
    [Description("Collection of all nodes in the chart. Accessible in the code window only.")]
    [DefaultValue(null)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    public IList<HData> NodesAll { get { return m_Draw.NodeDataByHandle.Values.ToList(); } }

    /// <summary>
    /// Gets the collection of all HierarchyNode properties of all nodes on the chart.
    /// </summary>
    [Category("Hierarchy_Node")]
    [Description("Collection of hierarchy nodes, for individual node access and customization. Methods are accessible in the code window only.")]
    [DefaultValue(null)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    public HierarchyNodes Nodes { get { return m_Nodes; } }

    /// <summary>
    /// Gets the collection of HierarchyTable objects.
    /// </summary>
    [Category("Hierarchy_Node")]
    [Description("Collection of data tables. Methods are accessible in the code window only. See LoadFromTables() too.")]
    [DefaultValue(null)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    public HierarchyTable Table { 
      // Created on first access, so callers can fill tables before LoadFromTables.
      get
      {
        if( m_Table == null)
          m_Table = new HierarchyTable();
        return m_Table;
      }

      set
      {
        m_Table = value;
      }
    }

    /// <summary>
    /// Gets the collection of all tags which are associated with HierarchyNode properties' selection/query.
    /// </summary>
    [Category("Hierarchy_Node")]
    [Description("Collection of hierarchy nodes grouped with specified tag string, for individual node access and customization. Methods are accessible in the code window only.")]
    [DefaultValue(null)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    public HierarchyTags Tags { get { return m_Tags; } }
    #endregion
  }
}
