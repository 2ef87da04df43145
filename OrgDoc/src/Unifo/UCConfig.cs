/*
 * Keeps a serializable snapshot of how the hierarchy chart looks and is laid out, and moves it
 * between the settings store and the live chart. Reading goes from the store through ConfigHelper
 * to a new instance, then to SetHydata, which writes the fields into the form's HierarchySettings
 * and into the view's large-organization settings. Writing calls SetConfig on an instance: it
 * fills the fields from those same two objects, trims node photos to the ones some node still
 * uses, and only then hands itself to ConfigHelper. Brushes and images cross between the two sides
 * through BitmapTools conversions, while enums, numbers, flags and the BindingList fields are
 * assigned as they are.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using ZenviZo.Hierarchy;
using System.ComponentModel;

using System.Windows.Forms;

namespace Unifo
{
    /// <summary>
    /// Saved chart appearance under key "UCC". GetConfig loads it and pushes it into the form;
    /// SetConfig pulls it from the form and saves it.
    /// </summary>
    [Serializable]
    public class UCConfig
    {

        /// <summary>
        /// GetConfig and SetConfig both pass this key with cfgType and an empty third argument, so
        /// a value saved by one is read back by the other only while all three match.
        /// </summary>
        const string sKey = "UCC";
        const ENConfigType cfgType = ENConfigType.General;


        /// <summary>
        /// These four chart-level choices map one to one onto HierarchySettings properties of the
        /// same names.
        /// </summary>
        public ChartStyleType Chart_Style;
        public OrientationType Chart_Orientation;
        public ChartLayoutType Chart_Layout;
        public ConnectorLineType Connector_Type;

        //Setting
        public ChartSizingType LO_Chart_Sizing;
        /// <summary>
        /// The LO_ values belong to the view's hpcLargeOrganization settings, not to
        /// HierarchySettings; the two Size values there are split into these four ints.
        /// </summary>
        public int LO_NodeWidth;
        public int LO_NodeHeight;
        public int LO_PaddingWidth;
        public int LO_PaddingHeight;
        public ChartResizeType LO_Chart_ReSizing;

        public BackgroundType BGType;
        /// <summary>
        /// Held as HBrush and raw bytes rather than live brush and image objects; BitmapTools
        /// converts them in each direction.
        /// </summary>
        public HBrush BGBrush;
        public byte[] BGImage;

        public bool BGImageTile;

        public BackgroundTemplate BGStock;


        /// <summary>
        /// Each brush and image list is converted item by item by a BitmapTools list helper; each
        /// BindingList field holds the same list object the live settings use.
        /// </summary>
        public List<byte[]> Photo_ImageList4Levels;
        public BindingList<BackgroundType> Node_BackgroundTypeList;
        public List<HBrush> Node_BackgroundBrushList;
        public List<byte[]> Node_BackgroundImageList;
        public BindingList<BackgroundTemplate> Node_BackgroundStockList;
        public bool BGImageNodeTile;
        public List<HBrush> Chart3D_Brush4LeftList;
        public List<HBrush> Chart3D_Brush4TopList;
        public List<HBrush> Node_Brush4ShadeList;
        public List<HBrush> Tag_BackgroundBrushList;
        public List<HBrush> Tag_BrushList;

        /// <summary>
        /// Keyed by the ImageKey of chart nodes; SetConfig keeps only keys some node still uses and
        /// stores null once none are left.
        /// </summary>
        public Dictionary<string, byte[]> Photo_ImageList4Nodes;
        public BindingList<HierarchyFont> Title_FontList;
        public BindingList<HierarchyFont> Text_FontList;
        public BindingList<HierarchyFont> Tag_FontList;

        public BindingList<BorderShapeType> Node_BorderShapeList;
        public List<HBrush> Node_BorderBrushList;

        public List<HBrush> Title_BrushList; //Title 
        public List<HBrush> Text_BrushList;

        // Content Setting

        public int Photo_Margin;
        /// <summary>
        /// Margins, sizes and transparencies are copied unchanged in both directions; nothing here
        /// checks their range.
        /// </summary>
        public int Photo_Size;
        public int Photo_Transparency;
        public AlignVerticalType Photo_VerticalAlign;
        public AlignHorizontalType Photo_HorizontalAlign;

        public int Node_Margin;
        public int Node_ImageTransparency;

        public AlignVerticalType Text_VerticalAlign;
        public AlignHorizontalType Text_HorizontalAlign;

        public AlignVerticalType Title_VerticalAlign;
        public AlignHorizontalType Title_HorizontalAlign;


        public AlignVerticalType Tag_VerticalAlign;
        public AlignHorizontalType Tag_HorizontalAlign;
        /// <summary>
        /// Defaults to 20 when the constructor is called with true.
        /// </summary>
        public Int32 Tag_Width;
        public bool Tag_Visible;

        public bool ShowExpandRightCollapseLeft;
        

        /// <summary>
        /// A single brush, converted with the same helpers as BGBrush.
        /// </summary>
        public HBrush Connector_Brush;


        /// <summary>
        /// With false, every field keeps its type default (0, false, null, first enum value); only
        /// true fills the layout defaults below. Brush, image and list fields are set in neither
        /// case, so they stay null until SetConfig fills them.
        /// </summary>
        public UCConfig(bool bIntiatize = false)
        {
            if (!bIntiatize) return;

            // Chart style None, top-to-bottom orientation, the FlexiExtended layout and branch
            // connectors are the starting chart choices.
            this.Chart_Style = ChartStyleType.None;
            this.Chart_Orientation = OrientationType.TopToBottom;
            this.Chart_Layout = ChartLayoutType.FlexiExtended;
            this.Connector_Type = ConnectorLineType.Branch;

            this.LO_Chart_Sizing = ChartSizingType.ActualSize;
            // Nodes are 120 by 150, with a padding width and height of 10.
            this.LO_NodeWidth = 120;
            this.LO_NodeHeight = 150;
            this.LO_PaddingWidth = 10;
            this.LO_PaddingHeight = 10;
            this.LO_Chart_ReSizing = ChartResizeType.None;

            this.BGImageTile  =false;
            this.BGImageNodeTile = false;


            // By default a photo has no margin, size 40 and no transparency, and sits at the top,
            // centred horizontally.
            this.Photo_Margin = 0;
            this.Photo_Size = 40;
            this.Photo_Transparency = 0;
            this.Photo_VerticalAlign = AlignVerticalType.Top;
            this.Photo_HorizontalAlign = AlignHorizontalType.Middle;

            this.Node_Margin = 5;
            this.Node_ImageTransparency = 0;


            // By default text sits at the bottom, the title in the middle and the tag at the top,
            // all centred horizontally.
            this.Text_VerticalAlign = AlignVerticalType.Bottom;
            this.Text_HorizontalAlign = AlignHorizontalType.Middle;

            this.Title_VerticalAlign = AlignVerticalType.Middle;
            this.Title_HorizontalAlign = AlignHorizontalType.Middle;

            this.Tag_VerticalAlign = AlignVerticalType.Top;
            this.Tag_HorizontalAlign = AlignHorizontalType.Middle;
            this.Tag_Width = 20;
            this.Tag_Visible = true;
            this.ShowExpandRightCollapseLeft = false;


        }

        /// <summary>
        /// Loads and then applies at once, so the live chart reflects the stored settings when this
        /// returns.
        /// </summary>
        internal static UCConfig GetConfig(SharedDataAccess DL, MainForm ParentForm1)
        {
            // The third argument is an empty string here, matching the save call in SetConfig;
            // GetStringValue reads through DL and returns the value typed as UCConfig.
            UCConfig O = ConfigHelper.GetStringValue< UCConfig>(sKey, cfgType, "", DL);
            // Applied before returning, so a caller gets an object that already matches the chart.
            UCConfig.SetHydata(ParentForm1, O);
            return O;
        }
        /// <summary>
        /// Copies every field into the live settings. Brushes and images go through BitmapTools.
        /// Type, stock, font and shape lists are assigned directly, so the config and the live
        /// settings share those list objects.
        /// </summary>
        internal static void SetHydata(MainForm ParentForm1, UCConfig O)
        {
            // HierarchyOptions is changed in place property by property, so any other holder of
            // that object sees the new values.
            HierarchySettings hierarchySettings = ParentForm1.HierarchyOptions;
            hierarchySettings.Chart_Style = O.Chart_Style;
            hierarchySettings.Chart_Orientation = O.Chart_Orientation;
            hierarchySettings.Chart_Layout = O.Chart_Layout;


            hierarchySettings.Connector_Type = O.Connector_Type;

            // The large-organization settings come from the view rather than from
            // HierarchyOptions, so two objects are written here.
            LargeOrganizationSettings lorg = ParentForm1.HierarchyView.hpcLargeOrganization;
            lorg.Chart_SizingMode = O.LO_Chart_Sizing;
            // Width and height are stored separately and paired here: 120 and 150 give Size(120,
            // 150).
            lorg.Node_Size = new System.Drawing.Size(O.LO_NodeWidth, O.LO_NodeHeight);
            lorg.Node_Padding = new System.Drawing.Size(O.LO_PaddingWidth, O.LO_PaddingHeight);
            lorg.Chart_ResizeMode = O.LO_Chart_ReSizing;

            hierarchySettings.Chart_BackgroundType = O.BGType;
            // The stored brush and image are turned back into live objects; BGStock and BGType
            // need no conversion.
            hierarchySettings.Chart_BackgroundBrush = BitmapTools.HBrushToHierarchyBrush(O.BGBrush);
            hierarchySettings.Chart_BackgroundImage = BitmapTools.BytesToImage(O.BGImage);
            hierarchySettings.Chart_BackgroundStock = O.BGStock;

            // The byte arrays are turned back into a list of images, one per array.
            hierarchySettings.Photo_ImageList4Levels = BitmapTools.BytesToImageList(O.Photo_ImageList4Levels);


            // The background type and stock lists go across as references, unlike the brush and
            // image lists beside them.
            hierarchySettings.Node_BackgroundTypeList = O.Node_BackgroundTypeList;
            hierarchySettings.Node_BackgroundBrushList = BitmapTools.HBrushListToBrushList(O.Node_BackgroundBrushList);
            hierarchySettings.Node_BackgroundImageList = BitmapTools.BytesToImageList(O.Node_BackgroundImageList);
            hierarchySettings.Node_BackgroundStockList = O.Node_BackgroundStockList;

            hierarchySettings.Chart3D_Brush4LeftList = BitmapTools.HBrushListToBrushList(O.Chart3D_Brush4LeftList);
            hierarchySettings.Chart3D_Brush4TopList = BitmapTools.HBrushListToBrushList(O.Chart3D_Brush4TopList);
            hierarchySettings.Node_Brush4ShadeList = BitmapTools.HBrushListToBrushList(O.Node_Brush4ShadeList);

            hierarchySettings.Tag_BackgroundBrushList = BitmapTools.HBrushListToBrushList(O.Tag_BackgroundBrushList);
            hierarchySettings.Tag_BrushList = BitmapTools.HBrushListToBrushList(O.Tag_BrushList);

            hierarchySettings.Title_FontList = O.Title_FontList;
            hierarchySettings.Text_FontList = O.Text_FontList;
            hierarchySettings.Tag_FontList = O.Tag_FontList;

            hierarchySettings.Node_BorderShapeList = O.Node_BorderShapeList;
            hierarchySettings.Node_BorderBrushList = BitmapTools.HBrushListToBrushList(O.Node_BorderBrushList);


            hierarchySettings.Title_BrushList = BitmapTools.HBrushListToBrushList(O.Title_BrushList);
            hierarchySettings.Text_BrushList = BitmapTools.HBrushListToBrushList(O.Text_BrushList);


            // The names differ between the two sides: BGImageTile feeds Chart_BackgroundTile and
            // BGImageNodeTile feeds Node_BackgroundTile.
            hierarchySettings.Chart_BackgroundTile = O.BGImageTile;
            hierarchySettings.Node_BackgroundTile = O.BGImageNodeTile;

            hierarchySettings.Photo_Margin = O.Photo_Margin;
            hierarchySettings.Photo_Size = O.Photo_Size;
            hierarchySettings.Photo_Transparency = O.Photo_Transparency;
            hierarchySettings.Photo_VerticalAlign = O.Photo_VerticalAlign;
            hierarchySettings.Photo_HorizontalAlign = O.Photo_HorizontalAlign;

            hierarchySettings.Node_Margin = O.Node_Margin;
            hierarchySettings.Node_ImageTransparency = O.Node_ImageTransparency;

            hierarchySettings.Text_VerticalAlign = O.Text_VerticalAlign;
            hierarchySettings.Text_HorizontalAlign = O.Text_HorizontalAlign;

            hierarchySettings.Title_VerticalAlign = O.Title_VerticalAlign;
            hierarchySettings.Title_HorizontalAlign = O.Title_HorizontalAlign;

            hierarchySettings.Tag_VerticalAlign = O.Tag_VerticalAlign;
            hierarchySettings.Tag_HorizontalAlign = O.Tag_HorizontalAlign;
            hierarchySettings.Tag_Width = O.Tag_Width;
            hierarchySettings.Tag_Visible = O.Tag_Visible;

            hierarchySettings.ShowExpandRightCollapseLeft = O.ShowExpandRightCollapseLeft;

            hierarchySettings.Connector_Brush = BitmapTools.HBrushToHierarchyBrush(O.Connector_Brush);

            // Restored last; the dictionary may be null if the save found no photos in use.
            hierarchySettings.Photo_ImageList4Nodes = BitmapTools.BytesToImageDictionary(O.Photo_ImageList4Nodes);

        }

        internal void SetConfig(SharedDataAccess DL, MainForm ParentForm1)
        {
            
            
            // The form gives access to both the live settings and the chart view that SetConfig
            // reads from.
            MainForm df1 = ParentForm1;

            // The view supplies the large-organization settings and the node list used in the
            // photo cleanup below.
            ZenviZo.Hierarchy.HierarchyWin UOC = df1.HierarchyView;

            HierarchySettings hierarchySettings = df1.HierarchyOptions;



            // This mirrors SetHydata in the other direction. A field added to one must also be
            // added to the other, or it will not survive a save and load.
            this.Chart_Style = hierarchySettings.Chart_Style;
            this.Chart_Orientation = hierarchySettings.Chart_Orientation;
            this.Chart_Layout = hierarchySettings.Chart_Layout;
            this.Connector_Type = hierarchySettings.Connector_Type;
             
            ZenviZo.Hierarchy.LargeOrganizationSettings lorg = UOC.hpcLargeOrganization;
           
            // Node_Size and Node_Padding are split back into separate widths and heights, so
            // Size(120, 150) is stored as 120 and 150.
            this.LO_Chart_Sizing = lorg.Chart_SizingMode;
            this.LO_NodeWidth = lorg.Node_Size.Width;
            this.LO_NodeHeight = lorg.Node_Size.Height;
            this.LO_PaddingWidth = lorg.Node_Padding.Width;
            this.LO_PaddingHeight = lorg.Node_Padding.Height;
            this.LO_Chart_ReSizing = lorg.Chart_ResizeMode;


            this.BGType = hierarchySettings.Chart_BackgroundType;
            // Live brushes and images are converted to HBrush and bytes so the object can be
            // serialized.
            this.BGBrush = BitmapTools.HierarchyBrushToHBrush(hierarchySettings.Chart_BackgroundBrush);
            this.BGImage = BitmapTools.ImageToBytes(hierarchySettings.Chart_BackgroundImage);
            this.BGStock = hierarchySettings.Chart_BackgroundStock;

            // Each image in the level list becomes one byte array.
            this.Photo_ImageList4Levels = BitmapTools.ImageToBytesList(hierarchySettings.Photo_ImageList4Levels);

            // These lists are the same objects the live settings hold, not copies.
            this.Node_BackgroundTypeList = hierarchySettings.Node_BackgroundTypeList;
            // The brush list is rebuilt as a new list of HBrush values, while the type and stock
            // lists around it are shared.
            this.Node_BackgroundBrushList = BitmapTools.BrushListToHBrushList(hierarchySettings.Node_BackgroundBrushList);
            this.Node_BackgroundImageList = BitmapTools.ImageToBytesList(hierarchySettings.Node_BackgroundImageList);
            this.Node_BackgroundStockList = hierarchySettings.Node_BackgroundStockList;


            this.Chart3D_Brush4LeftList = BitmapTools.BrushListToHBrushList(hierarchySettings.Chart3D_Brush4LeftList);
            this.Chart3D_Brush4TopList = BitmapTools.BrushListToHBrushList(hierarchySettings.Chart3D_Brush4TopList);
            this.Node_Brush4ShadeList = BitmapTools.BrushListToHBrushList(hierarchySettings.Node_Brush4ShadeList);

            this.Tag_BackgroundBrushList = BitmapTools.BrushListToHBrushList(hierarchySettings.Tag_BackgroundBrushList);
            this.Tag_BrushList = BitmapTools.BrushListToHBrushList(hierarchySettings.Tag_BrushList);

            // Font and border shape lists are stored by reference, so later edits to the live
            // lists also change this object until it is saved.
            this.Title_FontList = hierarchySettings.Title_FontList;
            this.Text_FontList = hierarchySettings.Text_FontList;
            this.Tag_FontList = hierarchySettings.Tag_FontList;

            this.Node_BorderShapeList = hierarchySettings.Node_BorderShapeList;
            this.Node_BorderBrushList = BitmapTools.BrushListToHBrushList(hierarchySettings.Node_BorderBrushList);


            this.Title_BrushList = BitmapTools.BrushListToHBrushList(hierarchySettings.Title_BrushList);
            this.Text_BrushList = BitmapTools.BrushListToHBrushList(hierarchySettings.Text_BrushList);


            // Tile flags are read from Chart_BackgroundTile and Node_BackgroundTile into the
            // BG-prefixed fields.
            this.BGImageTile = hierarchySettings.Chart_BackgroundTile;
            this.BGImageNodeTile = hierarchySettings.Node_BackgroundTile;

            this.Photo_Margin = hierarchySettings.Photo_Margin;
            this.Photo_Size = hierarchySettings.Photo_Size;
            this.Photo_Transparency = hierarchySettings.Photo_Transparency;
            this.Photo_VerticalAlign = hierarchySettings.Photo_VerticalAlign;
            this.Photo_HorizontalAlign = hierarchySettings.Photo_HorizontalAlign;

            this.Node_Margin = hierarchySettings.Node_Margin;
            this.Node_ImageTransparency = hierarchySettings.Node_ImageTransparency;

            this.Text_VerticalAlign = hierarchySettings.Text_VerticalAlign;
            this.Text_HorizontalAlign = hierarchySettings.Text_HorizontalAlign;

            this.Title_VerticalAlign = hierarchySettings.Title_VerticalAlign;
            this.Title_HorizontalAlign = hierarchySettings.Title_HorizontalAlign;

            this.Tag_VerticalAlign = hierarchySettings.Tag_VerticalAlign;
            this.Tag_HorizontalAlign = hierarchySettings.Tag_HorizontalAlign;
            this.Tag_Width = hierarchySettings.Tag_Width;
            this.Tag_Visible = hierarchySettings.Tag_Visible;

            this.ShowExpandRightCollapseLeft = hierarchySettings.ShowExpandRightCollapseLeft;
            // Converted back with HierarchyBrushToHBrush, the reverse of the call used in
            // SetHydata.
            this.Connector_Brush = BitmapTools.HierarchyBrushToHBrush(hierarchySettings.Connector_Brush);

            // Photos whose key is not the ImageKey of any node are dropped from the live settings
            // before saving, so the stored config carries only photos in use. Keys are collected
            // first because removing from a Dictionary while enumerating its Keys throws. Every
            // node is scanned for each photo.
            List<string> lstDelKey = new List<string>();

            bool found;
            // For example, with photo keys "a" and "b" and nodes whose ImageKey is only "a", "b"
            // ends up in lstDelKey.
            foreach (string key in hierarchySettings.Photo_ImageList4Nodes.Keys)
            {
                found = false;
                // Compares each TreeNode's ImageKey with the photo key; the first match stops the
                // scan for that key.
                foreach (TreeNode tn in UOC.hpcData.NodeList)
                {
                    if (tn.ImageKey == key) {found = true;break;}

                }

                // A key that no node uses is only recorded here; it is removed after the loop over
                // Keys ends.
                if (!found )
                {
                    lstDelKey.Add(key);
                    
                }

            }

            foreach (string key in lstDelKey)
            {
                // This changes the live settings, not just the saved copy, so unused photos
                // disappear from the running chart as well.
                hierarchySettings.Photo_ImageList4Nodes.Remove(key);
            }

            // When no photo is left, both the live settings and this config hold null instead of
            // an empty dictionary, so readers must handle null.
            if (hierarchySettings.Photo_ImageList4Nodes.Count == 0)
            {
                
                // Both sides are set to null together so the next load via SetHydata passes null
                // to BytesToImageDictionary.
                hierarchySettings.Photo_ImageList4Nodes = null;
                this.Photo_ImageList4Nodes = null;
            }
            else
                this.Photo_ImageList4Nodes = BitmapTools.ImageToBytesDictionary(hierarchySettings.Photo_ImageList4Nodes);

            
            // Chart_Layout and Connector_Type are read again from the live settings right before
            // the save.
            this.Chart_Layout = hierarchySettings.Chart_Layout;
            this.Connector_Type = hierarchySettings.Connector_Type;

            // Saved last, after every field is filled and the photo cleanup is done, under "UCC"
            // in the General config.
            ConfigHelper.ResolveStringWithRef(sKey, this, cfgType, "", DL);

        }
    }
}
