/*
 * Shows a project's custom data-class properties in a PropertyGrid, with stored values held per
 * configuration key. The Load handler caches the hosting MainForm, which SwitchConfig, SaveConfig
 * and the link handlers then use for its Project. SwitchConfig saves the grid values under the
 * previous key, fetches the stored values for the new key, and rebuilds the grid from the project
 * default, overlaying each stored value that parses for its type. Two links open editors on the
 * project default, and clicking the status label collapses or reopens it.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using Unifo;
/// <summary>
/// 控件配置
/// </summary>
public sealed partial class DataClassPanel : UserControl
{

    public DataClassPanel()
    {
        InitializeComponent();
    }

    private void ctlConfig_Load(object sender, EventArgs e)
    {
        mainForm = this.TopLevelControl as MainForm;
        // When the top-level control is not a MainForm, this returns early, leaving mainForm and
        // defaultData unset.
        if (mainForm == null) return;
        defaultData = global::Unifo.DataClass.GetDefault(mainForm.Project);
    }

    /// <summary>
    /// 读取配置
    /// </summary>
    /// <param name="Key"></param>
    public void SwitchConfig(string Key)
    {
        // Saving first keeps the grid values under the old key before configKey is replaced; on
        // the first call configKey is null, so nothing is written.
        SaveConfig();
        configKey = Key;
        configData = Unifo.DataClassData.GetConfig(mainForm.Project, Key);
        LoadSettings();
    }

    /// <summary>
    /// 写入配置
    /// </summary>
    public void SaveConfig()
    {
        // A null key means no configuration has been loaded yet, so currentData and configData are
        // not yet set either.
        if (configKey == null)
        {
            return;
        }
        System.Collections.IList cust = currentData.GetCustomProperties();
        if (cust != null)
        {
            // A new dictionary replaces the stored values, so keys no longer among the custom
            // properties are dropped; Add throws if two properties share a key.
            configData.dictValues = new System.Collections.Generic.Dictionary<string, object>();
            foreach (CustomProperty p in cust)
            {
                configData.dictValues.Add(p.Key, p.Value);
            }
        }
        configData.SetConfig(mainForm.Project, configKey);
    }

    /// <summary>
    /// 载入设置
    /// </summary>
    private void LoadSettings()
    {
        // A fresh default is fetched on each load, so values shown for a previous key do not carry
        // over.
        currentData = Unifo.DataClass.GetDefault(mainForm.Project);
        System.Collections.IList cust = currentData.GetCustomProperties();
        if (configData.dictValues != null && cust != null)
        {
            foreach (CustomProperty p in cust)
            {
                if (configData.dictValues.Keys.Contains(p.Key))
                {
                    string str = configData.dictValues[p.Key].ToString();
                    // IsOk starts true, so types other than these four are copied as stored. For a
                    // Number property, "12" parses and is copied, while "abc" fails and the
                    // default value stays.
                    bool IsOk = true;
                    if (p.type == ENDataType.Date)
                    {
                        DateTime d ;
                        IsOk = DateTime.TryParse(str, out  d);
                        if (!IsOk)
                        {
                            p.Value=DateTime.Now.Date;
                        }
                    }
                    if (p.type == ENDataType.Decimal)
                    {
                        double d;
                        IsOk =double.TryParse(str, out d);
                    }
                    if (p.type == ENDataType.Number)
                    {
                        int i;
                        IsOk=int.TryParse(str, out i);
                    }
                    if (p.type == ENDataType.YesNo)
                    {
                        bool i;
                        IsOk=bool.TryParse(str, out i);
                        if (!IsOk)
                        {
                            p.Value =false;
                        }
                    }


                    if (IsOk)
                    {
                        p.Value = configData.dictValues[p.Key];
                    }
                }
            }
        }
        // Empty Date and YesNo values, including those with no stored entry, become today's date
        // and false.
        foreach (CustomProperty p in cust)
        {
            if (p.Value.ToString() == string.Empty)
            {
                if (p.Type == ENDataType.Date)
                {
                    p.Value = DateTime.Now.Date ;
                }
                if (p.Type == ENDataType.YesNo)
                {
                    p.Value = false ;
                }
            }
        }

        this.pg.SelectedObject = currentData;
        this.pg.Refresh();
    }

    /// <summary>
    /// 编辑默认值
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void lb_clear_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        defaultData = global::Unifo.DataClass.GetDefault(mainForm.Project);
        // The editor receives defaultData by reference and may replace it; on OK the edited
        // default is stored, the grid values are saved, and the grid is rebuilt from the new
        // default.
        if (new CustomPropertyEditor(ref defaultData).ShowDialog() == DialogResult.OK)
        {
            defaultData.SetDefault(mainForm.Project);
            SaveConfig();
            LoadSettings();
        }
        // Reloading afterwards discards any edits left in the field by a cancelled dialog.
        defaultData = global::Unifo.DataClass.GetDefault(mainForm.Project);
    }

    /// <summary>
    /// 显示状态
    /// </summary>
    /// <param name="Key"></param>
    public void ShowMessage(string Key)
    {
        label2.Text = Key;
        // Resetting the width reopens the label if a click had collapsed it.
        label2.Width = 142;
    }

    /// <summary>
    /// 状态的收起
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void label2_Click(object sender, EventArgs e)
    {
        // A width of 142 means open and 5 means collapsed, so each click switches between them.
        if (label2.Width == 142)
        {
            label2.Width = 5;
        }
        else
        {
            label2.Width = 142;
        }
    }


    private void lb_setdef_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        defaultData = global::Unifo.DataClass.GetDefault(mainForm.Project);

        // The dialog result is not checked, and nothing is saved here.
        new DataGridForm(ref defaultData, mainForm).ShowDialog();

    }
}
