/*
 * Collects table-creation settings in a WPF dialog. The constructor fills the unit, header and
 * alignment combo boxes, wires the OK and Cancel buttons, and then installs a default TableOptions
 * as the DataContext, so the form edits that one object. Callers read the result through
 * GetSettings, which hands back that same instance rather than a copy. OK sets DialogResult only
 * when the dialog is shown modally, and both buttons then close the window.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Interop;

namespace Unifo.Controls.Html
{
	/// <summary>
	/// Interaction logic for TableDialog.xaml
	/// </summary>
	public sealed partial class TableDialog : Window
	{
		/// <summary>
		/// Current settings object, replaced only by SetTableInfo and shared with the DataContext.
		/// </summary>
		TableOptions _tableInfo;
		ReadOnlyCollection<LengthUnit> _tableValueUnits;
		ReadOnlyCollection<HeaderOption> _tableOptions;
		ReadOnlyCollection<AlignmentOption> _tableAligns;

		public TableDialog()
		{
			this.InitializeComponent();
			this.InitializeComboBox();
			this.InitializeComboBox2();
			this.InitializeComboBox3();
			this.InitializeEvent();
			this.InitializeDefaultValue();
		}
		public TableOptions GetSettings()
		{
			return this._tableInfo;
		}

		private void SetTableInfo(TableOptions value)
		{
			this._tableInfo = value;
			// Setting the DataContext here as well keeps the form and GetSettings pointing at the
			// same object.
			this.DataContext = this._tableInfo;
		}
		private void InitializeComboBox()
		{
			List<LengthUnit> list = new List<LengthUnit>()
				{
					LengthUnit.Pixel,
					LengthUnit.Percent
				};
			this._tableValueUnits = new ReadOnlyCollection<LengthUnit>(list);
			// The same list backs all four unit boxes, and it offers only Pixel and Percent.
			this.widthUnitBox.ItemsSource = list;
			this.heightUnitBox.ItemsSource = list;
			this.spacingUnitBox.ItemsSource = list;
			this.paddingUnitBox.ItemsSource = list;
		}
		private void InitializeComboBox2()
		{
			List<HeaderOption> list = new List<HeaderOption>()
				{
					HeaderOption.None,
					HeaderOption.FirstRow,
					HeaderOption.FirstColumn,
					HeaderOption.Both
				};
			this._tableOptions = new ReadOnlyCollection<HeaderOption>(list);
			this.headerBox.ItemsSource = this._tableOptions;
		}
		private void InitializeComboBox3()
		{
			List<AlignmentOption> list = new List<AlignmentOption>()
				{
					AlignmentOption.Left,
					AlignmentOption.Center,
					AlignmentOption.Right,
					AlignmentOption.Justify
				};
			this._tableAligns = new ReadOnlyCollection<AlignmentOption>(list);
			this.alignmentBox.ItemsSource = this._tableAligns;
		}
		private void InitializeDefaultValue()
		{
			// The defaults give a 5-column, 3-row table with border 1, a width of 100 Percent and
			// a height of 100 Pixel.
			TableOptions tableInfo = new TableOptions();
			tableInfo.Columns = 5;
			tableInfo.Rows = 3;
			tableInfo.Border = 1;
			tableInfo.Width = 100;
			tableInfo.Height = 100;
			tableInfo.WidthUnit = LengthUnit.Percent;
			tableInfo.HeightUnit = LengthUnit.Pixel;
			tableInfo.SpacingUnit = LengthUnit.Pixel;
			tableInfo.PaddingUnit = LengthUnit.Pixel;
			tableInfo.HeaderOption = HeaderOption.None;
			tableInfo.Alignment = AlignmentOption.Left;
			this.SetTableInfo(tableInfo);
		}

		private void InitializeEvent()
		{
			this.okButton.Click += new RoutedEventHandler(this.Ok_Click);
			this.cancelButton.Click += new RoutedEventHandler(this.No_Click);

		}

		void No_Click(object sender, RoutedEventArgs e)
		{
			e.Handled = true;
			// DialogResult stays unset, so ShowDialog returns false.
			this.Close();
		}

		void Ok_Click(object sender, RoutedEventArgs e)
		{
			e.Handled = true;

			// DialogResult can only be set on a window opened with ShowDialog, and WPF throws
			// otherwise, so a modeless dialog just closes.
			if (ComponentDispatcher.IsThreadModal)
			{
				this.DialogResult = true;
			}
			this.Close();
		}
	}
}
