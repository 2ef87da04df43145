/*
 * Holds the designer and overlay types for the hierarchy control. ExtensionPropertiesTab and
 * ActionListDesigner plug into the Windows Forms designer. LayeredOverlayForm paints a 32-bit ARGB
 * bitmap onto a top-most window through native device-context calls. OverlayToolTip wraps ToolTip
 * settings behind get/set pairs that also rebuild the GDI+ brushes and string format used for
 * drawing. ChartQueryState is a plain holder of query fields.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Windows.Forms.PropertyGridInternal;
using ZenviZo.Hierarchy;

internal sealed class ExtensionPropertiesTab : PropertiesTab
{
	/// <summary>
	/// Matches on the runtime type's short Name only, so a type with the same name in another
	/// namespace also matches; a null component throws.
	/// </summary>
	public override bool CanExtend(object component)
	{
		string typeName = component.GetType().Name;
		return typeName == StringResolver.xx(584162984) || typeName == StringResolver.xx(584163003) || typeName == StringResolver.xx(584162950);
	}

	public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object component, Attribute[] filter)
	{
		// The incoming filter and context are ignored: properties are always selected by these two
		// attributes instead.
		Attribute[] attributes = new Attribute[2];
		attributes[0] = new BrowsableAttribute(true);
		attributes[1] = new PropertyVisibilityAttribute(true);
		return TypeDescriptor.GetProperties(component, attributes);
	}

	public override string TabName
	{
		get
		{
			return StringResolver.xx(584162965);
		}
	}

	public override Bitmap Bitmap
	{
		get
		{
			// Each read builds a new 16x16 copy of the base image, so every caller owns and should
			// dispose its own bitmap.
			return new Bitmap(base.Bitmap, new Size(16, 16));
		}
	}
}

internal sealed class ActionListDesigner<T0> : ComponentDesigner where T0 : DesignerActionList
{
	public ActionListDesigner()
	{
	}

	public override DesignerActionListCollection ActionLists
	{
		get
		{
			// Action lists are rebuilt by the factory on every read, for the component this
			// designer is attached to.
			return this.actionListFactory.CreateActionLists(base.Component);
		}
	}

	private ActionListFactory<T0> actionListFactory = new ActionListFactory<T0>();
}

internal sealed class LayeredOverlayForm : Form
{
	public LayeredOverlayForm()
	{
		base.Move += new EventHandler(this.OverlayMoved);
	}

	private void OverlayMoved(object sender, EventArgs args)
	{
		// Move events raised while ShowBitmap repositions the form, or while it is hidden, are not
		// counted as user drags.
		if (this.updating || !this.overlayVisible)
		{
			return;
		}
		this.movedByUser = true;
	}

	public void ShowBitmap(Bitmap bitmap, Point location)
	{
		base.TopMost = true;
		base.Size = bitmap.Size;
		base.Show();
		// Position is kept only if the user dragged the form while it stayed visible. After
		// HideOverlay, the next call snaps it back to the given location.
		this.updating = true;
		if (!this.movedByUser || !this.overlayVisible)
		{
			base.Location = location;
			this.movedByUser = false;
		}
		this.overlayVisible = true;
		// Pending messages, including Move events from the location change, are pumped while
		// updating is still true, so they are ignored.
		Application.DoEvents();
		this.updating = false;
		// The format is checked only after the form is already shown and placed.
		if (bitmap.PixelFormat != PixelFormat.Format32bppArgb)
		{
			throw new ApplicationException(StringResolver.xx(584165656));
		}
		IntPtr screenDc = NativeMethods.GetDC(IntPtr.Zero);
		IntPtr memoryDc = NativeMethods.CreateCompatibleDC(screenDc);
		IntPtr hBitmap = IntPtr.Zero;
		IntPtr oldBitmap = IntPtr.Zero;
		try
		{
			hBitmap = bitmap.GetHbitmap(Color.FromArgb(0));
			oldBitmap = NativeMethods.SelectObject(memoryDc, hBitmap);
			NativeMethods.NativeSize size = new NativeMethods.NativeSize(bitmap.Width, bitmap.Height);
			NativeMethods.NativePoint sourcePoint = new NativeMethods.NativePoint(0, 0);
			NativeMethods.NativePoint topPos = new NativeMethods.NativePoint(base.Left, base.Top);
			NativeMethods.NativeBlendFunction blend = default(NativeMethods.NativeBlendFunction);
			blend.BlendOp = 0;
			blend.BlendFlags = 0;
			blend.SourceConstantAlpha = 255;
			blend.AlphaFormat = 1;
			// The bitmap is pushed at the form's current Left/Top, which may be a user-dragged
			// position, not the location argument.
			NativeMethods.UpdateLayeredWindow(base.Handle, screenDc, ref topPos, ref size, memoryDc, ref sourcePoint, 0, ref blend, 2);
		}
		finally
		{
			NativeMethods.ReleaseDC(IntPtr.Zero, screenDc);
			// The old selection is restored before the bitmap handle is deleted, since a handle
			// still selected into a DC should not be deleted.
			if (hBitmap != IntPtr.Zero)
			{
				NativeMethods.SelectObject(memoryDc, oldBitmap);
				NativeMethods.DeleteObject(hBitmap);
			}
			NativeMethods.DeleteDC(memoryDc);
		}
	}

	public void HideOverlay()
	{
		base.Hide();
		this.overlayVisible = false;
	}

	protected override CreateParams CreateParams
	{
		get
		{
			CreateParams createParams = base.CreateParams;
			// ORs a fixed extended-style flag into the base creation parameters each time they are
			// read.
			createParams.ExStyle |= 524288;
			return createParams;
		}
	}

	protected override void WndProc(ref Message message)
	{
		// This one message number is answered with a fixed result and never reaches the base
		// handler.
		if (message.Msg == 132)
		{
			message.Result = new IntPtr(2);
			return;
		}
		base.WndProc(ref message);
	}

	private void InitializeComponent()
	{
		this.SuspendLayout();
		base.ClientSize = new Size(292, 266);
		base.Name = StringResolver.xx(584165707);
		this.ResumeLayout(false);
	}

	private bool overlayVisible;

	private bool updating;

	private bool movedByUser;
}

[AttributeUsage(AttributeTargets.Property)]
internal sealed class PropertyVisibilityAttribute : Attribute
{
	public PropertyVisibilityAttribute(bool visible)
	{
		this.isVisible = visible;
	}

	public bool IsVisible
	{
		get
		{
			return this.isVisible;
		}
		set
		{
			this.isVisible = value;
		}
	}

	public static DesignerSerializationVisibility GetSerializationVisibility()
	{
		// Static and independent of IsVisible: it returns Content whatever value the attribute
		// holds.
		return DesignerSerializationVisibility.Content;
	}

	private bool isVisible;
}

[TypeConverter(typeof(ExpandableObjectConverter))]
[ToolboxItem(false)]
internal sealed partial class OverlayToolTip : ToolTip
{
	private bool customDraw;

	/// <summary>
	/// Static, so the colour is shared by every instance, while each instance keeps its own
	/// accentBrush.
	/// </summary>
	private static Color accentColor = Color.Red;

	private static Font tipFont = new Font(StringResolver.xx(584162235), 8f);

	private bool GetOwnerDraw()
	{
		return base.OwnerDraw;
	}

	private void SetOwnerDraw(bool ownerDraw)
	{
		if (ownerDraw)
		{
			// Icon and title are cleared before owner draw is switched on, because SetIcon and
			// SetTitle do nothing once it is on.
			this.SetIcon(ToolTipIcon.None);
			this.SetTitle(string.Empty);
		}
		base.OwnerDraw = ownerDraw;
	}

	private ToolTipIcon GetIcon()
	{
		return base.ToolTipIcon;
	}

	private void SetIcon(ToolTipIcon icon)
	{
		if (!this.GetOwnerDraw())
		{
			this.ToolTipIcon = icon;
		}
	}

	private string GetTitle()
	{
		return base.ToolTipTitle;
	}

	private void SetTitle(string title)
	{
		if (!this.GetOwnerDraw())
		{
			base.ToolTipTitle = title;
		}
	}

	private Color GetBackColor()
	{
		return base.BackColor;
	}

	private void SetBackColor(Color color)
	{
		base.BackColor = color;
		// The old brush is disposed only after the new one is stored, so the field never points to
		// a disposed brush.
		Brush oldBrush = this.backBrush;
		this.backBrush = new SolidBrush(color);
		oldBrush.Dispose();
	}

	private Color GetForeColor()
	{
		return base.ForeColor;
	}

	private void SetForeColor(Color color)
	{
		base.ForeColor = color;
		Brush oldBrush = this.foreBrush;
		this.foreBrush = new SolidBrush(color);
		oldBrush.Dispose();
	}

	private bool GetWrapText()
	{
		return this.wrapText;
	}

	private void SetWrapText(bool wrap)
	{
		this.wrapText = wrap;
		if (this.wrapText)
		{
			this.textFormat.Trimming = StringTrimming.None;
			return;
		}
		this.textFormat.Trimming = StringTrimming.EllipsisCharacter;
	}

	public Size GetPopupSize()
	{
		return this.popupSize;
	}

	public void SetPopupSize(Size size)
	{
		// Ignored while wrapping is on. Otherwise both sides must lie in 50..500: (200, 150) is
		// applied, (40, 100) is silently dropped.
		if (!this.wrapText)
		{
			if (size.Height < 50 || size.Height > 500 || size.Width < 50 || size.Width > 500)
			{
				return;
			}
			this.popupSize = size;
			this.tipControl.Size = this.popupSize;
		}
	}

	public Color GetAccentColor()
	{
		return accentColor;
	}

	public void SetAccentColor(Color color)
	{
		accentColor = color;
		Brush oldBrush = this.accentBrush;
		this.accentBrush = new SolidBrush(color);
		oldBrush.Dispose();
	}

	public bool GetCustomDraw()
	{
		return this.customDraw;
	}

	public void SetCustomDraw(bool value)
	{
		this.customDraw = value;
	}
}

internal sealed class ChartQueryState
{
	public string keyword = string.Empty;

	public string sourceName = string.Empty;

	public string categoryName = string.Empty;

	public DrillDownModeType drillDownMode;

	public WebData webData;

	/// <summary>
	/// webData starts null and drillDownMode starts at the enum's default value.
	/// </summary>
	public string defaultValue = StringResolver.xx(584162894);

	public ChartQueryState()
	{
	}
}
