/*
 * Holds the settings for one fill brush and keeps a matching System.Drawing brush in I_brushDraw
 * for drawing. The settings are brush type, two colours with separate alpha values, hatch style,
 * gradient shape, tile image and pen width. Most setters store their value and call P_UpdateBrush,
 * which rebuilds only while the shared static OnBrushDesign flag is set or when it is forced. A
 * rebuild applies the alpha values to the base colours and then picks one Create method by
 * BrushType. Gradient brushes need a target rectangle, so I_CreateDynamicBrush builds them per
 * rectangle and, outside design mode, reuses the current brush when it still fits.
 */
namespace ZenviZo.Hierarchy
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Drawing.Drawing2D;
    using System.Runtime.CompilerServices;

    [TypeConverter(typeof(ExpandableObjectConverter)), Serializable]
    public sealed class HierarchyBrush
    {
        /// <summary>
        /// The brush used for drawing, also exposed through CustomBrush; it stays null until a
        /// Create method runs, and outside design mode the solid, hatch and texture builders keep
        /// whatever brush is already here.
        /// </summary>
        public Brush I_brushDraw;
        /// <summary>
        /// Base colours as the user set them; m_clrColor1 and m_clrColor2 hold them with the
        /// transparency applied as alpha, recomputed only inside P_UpdateBrush.
        /// </summary>
        private Color m_clrColor1Base = Color.Black;
        private Color m_clrColor2Base = Color.LightGreen;
        private BrushType m_enBrushType;
        private Color m_clrColor1;
        private Color m_clrColor2;
        /// <summary>
        /// Alpha values 0 to 255 passed to Color.FromArgb; 255 (0xff) keeps the colour opaque.
        /// </summary>
        private int m_iTransparency4Clr1 = 0xff;
        private int m_iTransparency4Clr2 = 0xff;
        private GradientModeType m_enGradientOrientationType;
        private HatchStyleType m_enHatchStyleType = HatchStyleType.ForwardDiagonal;
        private float m_fPenWidth = 1f;
        /// <summary>
        /// GDI+ linear mode derived from GradientOrientation; it only changes for orientation
        /// values up to BackwardDiagonal.
        /// </summary>
        private LinearGradientMode m_enGradientOrientation;
        private HatchStyle m_enHatchStyle;
        private Image m_imgTiled;

        /// <summary>
        /// Shared by all instances: while false, setters only store values and builders keep an
        /// existing brush; while true, builders replace the brush instead of reusing it.
        /// </summary>
        public static bool OnBrushDesign;

        /// <summary>
        /// Color1 is set through its setter, which rebuilds only in design mode; with bUpdate a
        /// forced rebuild follows, so the instance gets a brush even outside design mode.
        /// </summary>
        internal HierarchyBrush(Color clr1, bool bUpdate = true)
        {
            this.m_enHatchStyle = (HatchStyle)this.m_enHatchStyleType;
            this.Color1 = clr1;
            if (bUpdate)
            {
                this.P_UpdateBrush(true);
            }
        }

        /// <summary>
        /// No rebuild is forced here, so outside design mode I_brushDraw stays null until
        /// P_UpdateBrush(true) or I_CreateDynamicBrush runs.
        /// </summary>
        public HierarchyBrush()
        {
            this.Color1 = Color.Black;
            this.m_enGradientOrientation = (LinearGradientMode)this.m_enGradientOrientationType;
            this.m_enHatchStyle = (HatchStyle)this.m_enHatchStyleType;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), DefaultValue(typeof(BrushType), "SolidBrush"), Category("Hierarchy_Align"), Description("Brush type")]
        public BrushType BrushType
        {
            get
            {
                return this.m_enBrushType;
            }
            set
            {
                this.m_enBrushType = value;
                // Outside design mode this call does nothing, so changing the type alone leaves
                // the old brush in place.
                this.P_UpdateBrush(false);
            }
        }

        [DefaultValue((string)null), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Description("Horizontal alignment for photo"), Category("Hierarchy_Align")]
        public Brush CustomBrush
        {
            get
            {
                return this.I_brushDraw;
            }
            set
            {
                // The old brush is not disposed here; the assigned brush is drawn until a builder
                // replaces it, and outside design mode solid, hatch and texture rebuilds keep it
                // because a brush already exists.
                this.I_brushDraw = value;
            }
        }

        [DefaultValue(typeof(Color), "Black"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Description("The gradient brush start color, solid brush color, or the hatch brush forecolor depending on the brushtype property set."), Category("Hierarchy_Appearance")]
        public Color Color1
        {
            get
            {
                return this.m_clrColor1Base;
            }
            set
            {
                this.m_clrColor1Base = value;
                this.P_UpdateBrush(false);
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), DefaultValue(typeof(Color), "LightGreen"), Description("The gradient brush end color, or the hatch brush backcolor depending on the brushtype property set."), Category("Hierarchy_Appearance")]
        public Color Color2
        {
            get
            {
                return this.m_clrColor2Base;
            }
            set
            {
                this.m_clrColor2Base = value;
                this.P_UpdateBrush(false);
            }
        }

        [Bounds(0, 0xff), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Editor(typeof(RangeValueEditor), typeof(UITypeEditor)), DefaultValue(0xff), Description("Transparecy of Color1 [0-255], value 0 means full transparency and 255 means opaque."), DisplayName("Color1Transparency[0-255]"), Category("Hierarchy_Color")]
        public int Color1Transparency
        {
            get
            {
                return this.m_iTransparency4Clr1;
            }
            set
            {
                // Not clamped here; Color.FromArgb throws ArgumentException for alpha outside 0 to
                // 255 once P_UpdateBrush rebuilds.
                this.m_iTransparency4Clr1 = value;
                this.P_UpdateBrush(false);
            }
        }

        [Bounds(0, 0xff), Category("Hierarchy_Color"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), DisplayName("Color2Transparency[0-255]"), Description("Transparecy of Color1 [0-255], value 0 means full transparency and 255 means opaque."), DefaultValue(0xff), Editor(typeof(RangeValueEditor), typeof(UITypeEditor))]
        public int Color2Transparency
        {
            get
            {
                return this.m_iTransparency4Clr2;
            }
            set
            {
                this.m_iTransparency4Clr2 = value;
                this.P_UpdateBrush(false);
            }
        }

        [Category("Hierarchy_Align"), DefaultValue(typeof(GradientModeType), "Horizontal"), Description("Horizontal alignment for photo"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public GradientModeType GradientOrientation
        {
            get
            {
                return this.m_enGradientOrientationType;
            }
            set
            {
                // Unlike the other colour and style setters this one does not call P_UpdateBrush,
                // so the change shows only when a gradient brush is next built.
                this.m_enGradientOrientationType = value;
                // The cast maps by number onto LinearGradientMode; larger values keep the last
                // linear mode, and the builders read m_enGradientOrientationType directly for
                // Triangular, SigmaBell and Circular.
                if (value <= GradientModeType.BackwardDiagonal)
                {
                    this.m_enGradientOrientation = (LinearGradientMode)value;
                }
            }
        }

        [Category("Hierarchy_Align"), Description("Horizontal alignment for photo"), DefaultValue(typeof(HatchStyleType), "ForwardDiagonal"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public HatchStyleType HatchStyle
        {
            get
            {
                return this.m_enHatchStyleType;
            }
            set
            {
                this.m_enHatchStyleType = value;
                // The cast keeps the numeric value, so it relies on HatchStyleType lining up with
                // System.Drawing.Drawing2D.HatchStyle.
                this.m_enHatchStyle = (System.Drawing.Drawing2D.HatchStyle)value;
                this.P_UpdateBrush(false);
            }
        }

        [Category("Hierarchy_Photo"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Description("Image to display (tiled) in case BrushType is set as ImageTileBrush."), DefaultValue((string)null)]
        public Image Image
        {
            get
            {
                return this.m_imgTiled;
            }
            set
            {
                this.m_imgTiled = value;
                this.P_UpdateBrush(false);
            }
        }

        [Bounds(1, 5), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), DisplayName("PenWidth[1-5]"), Description("Horizontal alignment for photo"), DefaultValue((float)1f), Category("Hierarchy_Align"), Editor(typeof(RangeValueEditor), typeof(UITypeEditor))]
        public float PenWidth
        {
            get
            {
                return this.m_fPenWidth;
            }
            set
            {
                // The float is truncated before the 1 to 5 check: 5.9 becomes 5 and passes, so 5.9
                // is stored, while 0.5 becomes 0 and fails, leaving the old width; the brush is
                // not rebuilt either way.
                if (!HierarchyChart.ValidateRange(StringResolver.xx(584161278), (int)value, 1, 5))
                {
                    return;
                }
                this.m_fPenWidth = value;
            }
        }

        public void P_UpdateBrush(bool bForce = false)
        {
            // Without design mode or bForce nothing is recomputed, not even the alpha-applied
            // colours.
            if (!OnBrushDesign && !bForce)
            {
                return;
            }
            // The transparency replaces the colour's own alpha: Color1Transparency 128 on black
            // gives ARGB (128, 0, 0, 0).
            this.m_clrColor1 = Color.FromArgb(this.m_iTransparency4Clr1, this.m_clrColor1Base);
            this.m_clrColor2 = Color.FromArgb(this.m_iTransparency4Clr2, this.m_clrColor2Base);
            if (this.m_enBrushType == BrushType.SolidBrush)
            {
                this.CreateSolidBrush();
            }
            else if (this.m_enBrushType == BrushType.HatchStyleBrush)
            {
                this.CreateHatchBrush();
            }
            else if (this.m_enBrushType == BrushType.ImageTileBrush)
            {
                this.CreateTextureBrush();
            }
            else
            {
                // Gradient types need a rectangle, so a 50x50 placeholder at the origin is used; a
                // caller with the real area can rebuild through I_CreateDynamicBrush.
                this.I_CreateDynamicBrush(new Rectangle(0, 0, 50, 50));
            }
        }

        internal void CreateSolidBrush()
        {
            if (this.I_brushDraw != null)
            {
                // Outside design mode an existing brush of any kind is kept, so even
                // P_UpdateBrush(true) does not replace it.
                if (!OnBrushDesign)
                {
                    return;
                }
                SolidBrush brushDraw = this.I_brushDraw as SolidBrush;
                if (brushDraw != null)
                {
                    brushDraw.Color = this.m_clrColor1;
                }
                else
                {
                    // A brush of another type is disposed before the new SolidBrush takes its
                    // place.
                    this.I_brushDraw.Dispose();
                }
            }
            this.I_brushDraw = new SolidBrush(this.m_clrColor1);
        }

        public void I_CreateDynamicBrush(Rectangle rect)
        {
            // A solid brush does not depend on the rectangle, so rect is ignored here, even when
            // empty.
            if (this.m_enBrushType == BrushType.SolidBrush)
            {
                this.CreateSolidBrush();
            }
            else
            {
                // A zero or negative size returns early, because the gradient brush constructors
                // would throw for such an area.
                if ((rect.Width <= 0) || (rect.Height <= 0))
                {
                    return;
                }
                // Only the two gradient types are built here; any other non-solid type leaves the
                // brush unchanged.
                if (this.m_enBrushType == BrushType.LinearGradientBrush)
                {
                    this.CreateLinearGradientBrush(rect);
                }
                else if (this.m_enBrushType == BrushType.CircularGradientBrush)
                {
                    this.CreatePathGradientBrush(rect);
                }
            }
        }

        private void CreateLinearGradientBrush(Rectangle rect)
        {
            RectangleF rectangle;
            if (this.I_brushDraw is LinearGradientBrush)
            {
                if (!OnBrushDesign)
                {
                    // Only the size is compared, so a 50x50 brush is reused for a 50x50 rect at
                    // another position; a different size disposes it and builds anew.
                    rectangle = ((LinearGradientBrush)this.I_brushDraw).Rectangle;
                    if ((rectangle.Width == rect.Width) && (rectangle.Height == rect.Height))
                    {
                        return;
                    }
                    this.I_brushDraw.Dispose();
                }
                else
                {
                    this.I_brushDraw.Dispose();
                }
            }
            // Colours come from the alpha-applied fields, so they reflect the transparency as of
            // the last P_UpdateBrush that ran.
            LinearGradientBrush brush2 = new LinearGradientBrush(rect, this.m_clrColor1, this.m_clrColor2, this.m_enGradientOrientation);
            // For these shapes the direction stays the stored linear mode, and the blend reaches
            // Color2 at half the length and returns to Color1 at both ends.
            if (this.m_enGradientOrientationType == GradientModeType.Triangular)
            {
                brush2.SetBlendTriangularShape(0.5f);
            }
            else if (this.m_enGradientOrientationType == GradientModeType.SigmaBell)
            {
                brush2.SetSigmaBellShape(0.5f);
            }
            this.I_brushDraw = brush2;
        }

        private void CreatePathGradientBrush(Rectangle rect)
        {
            if (this.I_brushDraw is PathGradientBrush)
            {
                if (!OnBrushDesign)
                {
                    // Only the centre is compared here, not the size: a 50x50 brush at the origin,
                    // centre (25, 25), is reused for a 60x50 rect at (-5, 0), whose centre is also
                    // (25, 25).
                    PointF centerPoint = ((PathGradientBrush)this.I_brushDraw).CenterPoint;
                    // The reuse test repeats the centre computed below, halving the size with
                    // integer division: 51x40 at the origin gives (25, 20).
                    if ((centerPoint.X == (rect.X + (rect.Width / 2))) && (centerPoint.Y == (rect.Y + (rect.Height / 2))))
                    {
                        return;
                    }
                    this.I_brushDraw.Dispose();
                }
                else
                {
                    this.I_brushDraw.Dispose();
                }
            }
            GraphicsPath path = new GraphicsPath();
            // Circular fills the ellipse inscribed in rect; every other orientation value fills
            // the whole rectangle, so the linear modes give no direction here.
            if (this.m_enGradientOrientationType == GradientModeType.Circular)
            {
                path.AddEllipse(rect);
            }
            else
            {
                path.AddRectangle(rect);
            }
            // The gradient runs from Color1 at the centre to Color2 along the whole path edge,
            // since a single surround colour covers all boundary points.
            PathGradientBrush brush = new PathGradientBrush(path)
            {
                CenterPoint = new PointF((float)(rect.X + (rect.Width / 2)), (float)(rect.Y + (rect.Height / 2))),
                CenterColor = this.m_clrColor1,
                SurroundColors = new Color[] { this.m_clrColor2 }
            };
            if (this.m_enGradientOrientationType == GradientModeType.Triangular)
            {
                brush.SetBlendTriangularShape(0.5f);
            }
            else if (this.m_enGradientOrientationType == GradientModeType.SigmaBell)
            {
                brush.SetSigmaBellShape(0.5f);
            }
            this.I_brushDraw = brush;
        }

        internal void CreateHatchBrush()
        {
            if (this.I_brushDraw != null)
            {
                // As in the solid builder, outside design mode an existing brush is kept even when
                // forced; in design mode the old brush is disposed first.
                if (!OnBrushDesign)
                {
                    return;
                }
                if (this.I_brushDraw != null)
                {
                    this.I_brushDraw.Dispose();
                }
            }
            // Color1 draws the hatch lines and Color2 the background, each with its alpha applied.
            this.I_brushDraw = new HatchBrush(this.m_enHatchStyle, this.m_clrColor1, this.m_clrColor2);
        }

        internal void CreateTextureBrush()
        {
            if (this.I_brushDraw != null)
            {
                if (!OnBrushDesign)
                {
                    return;
                }
                if (this.I_brushDraw != null)
                {
                    this.I_brushDraw.Dispose();
                }
            }
            // With no Image set, the bitmap from ImageResources.GetBitmap16() is tiled instead;
            // colours and transparency play no part in this brush.
            this.I_brushDraw = new TextureBrush((this.m_imgTiled != null) ? this.m_imgTiled : ImageResources.GetBitmap16());
        }
    }
}
