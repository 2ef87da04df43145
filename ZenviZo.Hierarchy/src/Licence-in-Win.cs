/*
 * Supplies the license objects and the provider that decides whether the hierarchy chart is
 * licensed in the current context. At run time GetLicense compares the key saved in the
 * LicenseContext with HierarchyChart.GetLicenseKey. At design time it checks for License.lic, then
 * either records the key in the context or writes a new license file. Both License classes report
 * that same key.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

internal sealed class RuntimeLicense : License
{
    private Type licensedType;

    public RuntimeLicense(Type type)
    {
        if (type == null)
        {
            throw new NullReferenceException();
        }
        this.licensedType = type;
    }

    public override string LicenseKey
    {
        get
        {
            return HierarchyChart.GetLicenseKey();
        }
    }

    public override void Dispose()
    {
    }
}

internal sealed class DesignTimeLicense : License
{
    private Type licensedType;

    public DesignTimeLicense(Type type)
    {
        if (type == null)
        {
            throw new NullReferenceException();
        }
        this.licensedType = type;
    }

    public override string LicenseKey
    {
        get
        {
            return HierarchyChart.GetLicenseKey();
        }
    }

    public override void Dispose()
    {
    }
}

internal sealed class ControlList
{
    private Control[] controls;

    internal ControlList(Control[] Controls)
    {
        this.controls = Controls;
    }

    internal Control[] GetControls()
    {
        // Returns the stored array itself, so changes made through it are seen by every holder.
        return this.controls;
    }
}

internal sealed class RuntimeLicenseProvider : LicenseProvider
{
    // Methods
    public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
    {
        License license = null;
        // A null result means no license. That happens outside the trial, with a mismatched saved
        // key, or when no branch grants one.
        if (context.UsageMode == LicenseUsageMode.Runtime)
        {
            if (!HierarchyChart.IsOutsideTrial())
            {
                string savedLicenseKey = context.GetSavedLicenseKey(type, null);
                if (savedLicenseKey == HierarchyChart.GetLicenseKey())
                {
                    license = new DesignTimeLicense(type);
                }
            }
        }
        else if (File.Exists("License.lic") && !HierarchyChart.IsOutsideTrial())
        {
            string randomizedValues;
            if (!HierarchyChart.CheckLicense(out randomizedValues))
            {
                // When the check fails, a license file is written from the values the check
                // produced and null is still returned.
                LicenseStorage.SaveLicenseFile(randomizedValues);
            }
            else
            {
                context.SetSavedLicenseKey(type, HierarchyChart.GetLicenseKey());
                license = new RuntimeLicense(type);
            }
        }
        return license;
    }
}
