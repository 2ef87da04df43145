using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Resources;

[AttributeUsage(AttributeTargets.Property)]
internal sealed class BoundsAttribute : Attribute
{
    // Fields
    private int primaryValue;
    private int secondaryValue;

    // Methods
    public BoundsAttribute(int primaryValue, int secondaryValue)
    {
        this.primaryValue = primaryValue;
        this.secondaryValue = secondaryValue;
    }

    public override bool IsDefaultAttribute()
    {
        return (this.primaryValue == 0) && (this.secondaryValue == 0);
    }

    // Properties
    public int PrimaryValue
    {
        get
        {
            return this.primaryValue;
        }
        set
        {
            this.primaryValue = value;
        }
    }

    public int SecondaryValue
    {
        get
        {
            return this.secondaryValue;
        }
        set
        {
            this.secondaryValue = value;
        }
    }
}

internal sealed class ResourceNameConverter : StringConverter
{
    // Fields
    private static List<string> resourceNames;

    // Methods
    static ResourceNameConverter()
    {
        ResourceNameConverter.resourceNames = new List<string>();
        Assembly executingAssembly = Assembly.GetExecutingAssembly();
        ResourceNameConverter.resourceNames.Add("(None)");
        foreach (string str in executingAssembly.GetManifestResourceNames())
        {
            int index = str.IndexOf("h.");
            if (index != -1)
            {
                string item = str.Substring(index + 2);
                item = item.Substring(0, item.LastIndexOf('.'));
                ResourceNameConverter.resourceNames.Add(item);
            }
        }
    }

    public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
    {
        return new StandardValuesCollection(ResourceNameConverter.resourceNames);
    }

    public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
    {
        return true;
    }

    public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
    {
        return true;
    }
}

[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), DebuggerNonUserCode]
internal sealed class ImageResources
{
    // Fields
    private static ResourceManager resourceManager;
    private static CultureInfo resourceCulture;

    // Methods
    internal static ResourceManager GetResourceManager()
    {
        if (object.ReferenceEquals(ImageResources.resourceManager, null))
        {
            ImageResources.resourceManager = new ResourceManager("ZenviZo_Hierarchy_Win.ResourceItems", typeof(ImageResources).Assembly);
        }
        return ImageResources.resourceManager;
    }

    internal static CultureInfo GetCulture()
    {
        return ImageResources.resourceCulture;
    }

    internal static void SetCulture(CultureInfo value)
    {
        ImageResources.resourceCulture = value;
    }

    internal static Bitmap GetBitmap01()
    {
        object obj2 = GetResourceManager().GetObject("_100_87_sc_a", resourceCulture);
        return (Bitmap) obj2;
    }

    internal static Bitmap GetBitmap02()
    {
        object obj2 = GetResourceManager().GetObject("_100_34_sc_a", resourceCulture);
        return (Bitmap) obj2;
    }

    internal static Bitmap GetBitmap03()
    {
        object obj2 = GetResourceManager().GetObject("_100_95_sc_a", resourceCulture);
        return (Bitmap) obj2;
    }

    internal static Bitmap GetBitmap04()
    {
        object obj2 = GetResourceManager().GetObject("_2009_05_sc_a", resourceCulture);
        return (Bitmap) obj2;
    }

    internal static Bitmap GetBitmap05()
    {
        object obj2 = GetResourceManager().GetObject("_2009_06_sc_a", resourceCulture);
        return (Bitmap) obj2;
    }

    internal static Bitmap GetBitmap06()
    {
        object obj2 = GetResourceManager().GetObject("_2009_10_sc_a", resourceCulture);
        return (Bitmap) obj2;
    }

    internal static Bitmap GetBitmap07()
    {
        object obj2 = GetResourceManager().GetObject("_55_09_sc_a", resourceCulture);
        return (Bitmap) obj2;
    }

    internal static Bitmap GetBitmap08()
    {
        object obj2 = GetResourceManager().GetObject("_left_09", resourceCulture);
        return (Bitmap) obj2;
    }

    internal static Bitmap GetBitmap09()
    {
        object obj2 = GetResourceManager().GetObject("_left_02", resourceCulture);
        return (Bitmap) obj2;
    }

    internal static Bitmap GetBitmap10()
    {
        object obj2 = GetResourceManager().GetObject("_left_07", resourceCulture);
        return (Bitmap) obj2;
    }

    internal static Bitmap GetBitmap11()
    {
        object obj2 = GetResourceManager().GetObject("_left_045", resourceCulture);
        return (Bitmap) obj2;
    }

    internal static Bitmap GetBitmap12()
    {
        object obj2 = GetResourceManager().GetObject("_left_all_01", resourceCulture);
        return (Bitmap) obj2;
    }

    internal static Bitmap GetBitmap13()
    {
        object obj2 = GetResourceManager().GetObject("_left_all_05", resourceCulture);
        return (Bitmap) obj2;
    }

    internal static Bitmap GetBitmap14()
    {
        object obj2 = GetResourceManager().GetObject("_left_all_04", resourceCulture);
        return (Bitmap) obj2;
    }

    internal static Bitmap GetBitmap15()
    {
        object obj2 = GetResourceManager().GetObject("w_10", resourceCulture);
        return (Bitmap) obj2;
    }

    internal static Bitmap GetBitmap16()
    {
        object obj2 = GetResourceManager().GetObject("w_16", resourceCulture);
        return (Bitmap) obj2;
    }

    internal static Bitmap GetBitmap17()
    {
        object obj2 = GetResourceManager().GetObject("L_09", resourceCulture);
        return (Bitmap) obj2;
    }

    internal static Bitmap GetBitmap18()
    {
        object obj2 = GetResourceManager().GetObject("L_10", resourceCulture);
        return (Bitmap) obj2;
    }

    internal static Bitmap GetBitmap19()
    {
        object obj2 = GetResourceManager().GetObject("L_11", resourceCulture);
        return (Bitmap) obj2;
    }

    internal static Bitmap GetBitmap20()
    {
        object obj2 = GetResourceManager().GetObject("L_12", resourceCulture);
        return (Bitmap) obj2;
    }

    internal static Bitmap GetBitmap21()
    {
        object obj2 = GetResourceManager().GetObject("E_02", resourceCulture);
        return (Bitmap) obj2;
    }

    internal static Bitmap GetBitmap22()
    {
        object obj2 = GetResourceManager().GetObject("E_06", resourceCulture);
        return (Bitmap) obj2;
    }

    internal static Bitmap GetBitmap23()
    {
        object obj2 = GetResourceManager().GetObject("E_04", resourceCulture);
        return (Bitmap) obj2;
    }

    internal static Bitmap GetBitmap24()
    {
        object obj2 = GetResourceManager().GetObject("E_05", resourceCulture);
        return (Bitmap) obj2;
    }

    internal static Bitmap GetBitmap25()
    {
        object obj2 = GetResourceManager().GetObject("wright_10", resourceCulture);
        return (Bitmap) obj2;
    }

    internal static Bitmap GetBitmap26()
    {
        object obj2 = GetResourceManager().GetObject("wright_16", resourceCulture);
        return (Bitmap) obj2;
    }

    internal static Bitmap GetBitmap27()
    {
        object obj2 = GetResourceManager().GetObject("R_09", resourceCulture);
        return (Bitmap) obj2;
    }
}
