/*
 * Writes an encrypted license file bound to the machine. SaveLicenseFile joins a hardware
 * identifier, built from WMI serial-number queries, to the given string. WriteEncryptedFile then
 * encrypts the result with the Rijndael cipher that CreateCipher builds.
 */
using System;
using System.IO;
using System.Management;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

internal sealed class LicenseStorage
{
    public static RijndaelManaged CreateCipher(string str)
    {
        RijndaelManaged managed = new RijndaelManaged();
        SHA512Managed managed2 = new SHA512Managed();
        // Key and IV are both taken from the start of the SHA-512 digest of a fixed passphrase, so
        // every call yields the same cipher.
        managed2.ComputeHash(Encoding.UTF8.GetBytes("CIPHER_PASSPHRASE_PLACEHOLDER"));
        managed.Mode = CipherMode.CBC;
        byte[] buffer = new byte[0x18];
        byte[] buffer2 = new byte[0x10];
        // The first 24 digest bytes form a 192-bit key and the first 16 form the 128-bit IV.
        for (int i = 0; i < 0x18; i++)
        {
            buffer[i] = managed2.Hash[i];
        }
        for (int j = 0; j < 0x10; j++)
        {
            buffer2[j] = managed2.Hash[j];
        }
        managed.Key = buffer;
        managed.IV = buffer2;
        return managed;
    }

    public static void SaveLicenseFile(string str)
    {
        // A fixed separator character divides the hardware id from the given string.
        string str2 = GetHardwareId() + "\x00d6" + str;
        WriteEncryptedFile("License.lic", str2, "License");
    }

    public static bool WriteEncryptedFile(string Path, string StringForEncryption, string Key)
    {
        Stream baseStream = null;
        bool flag = false;
        try
        {
            baseStream = File.OpenWrite(Path);
            BinaryWriter writer = null;
            CryptoStream stream = null;
            Rijndael algorithm = CreateCipher(Key);
            stream = new CryptoStream(baseStream, algorithm.CreateEncryptor(), CryptoStreamMode.Write);
            writer = new BinaryWriter(stream);
            // Each char goes through BinaryWriter, which encodes it with its default UTF-8
            // encoding.
            foreach (char ch in StringForEncryption.ToCharArray())
            {
                writer.Write(ch);
            }
            if (writer != null)
            {
                // Closing the writer also closes the crypto stream, which writes the final padded
                // block; without it the file would be incomplete.
                writer.Close();
            }
            if (stream != null)
            {
                stream.Close();
            }
            flag = true;
        }
        catch (Exception exception)
        {
            ShowMessage(exception.Message);
            if (!BuildInfo.bx())
            {
                ShowMessage("An error occurs while creating license file. Please contact our support own with your license information.");
            }
        }
        // True only when every step succeeded. On any exception the message is shown in a box, and
        // a second notice follows unless BuildInfo.bx() returns true.
        return flag;
    }

    private static void ShowMessage(string Message)
    {
        DialogResult result = MessageBox.Show(Message);
    }

    private static string GetHardwareId()
    {
        string str = string.Empty;
        // Example: one BIOS serial B, one processor serial P and two disks D1 and D2 give
        // B;P;D1;D2.
        str = string.Format("{0};{1};{2}", QueryWmi("SerialNumber", "Win32_BIOS"), QueryWmi("SerialNumber", "Win32_Processor"), QueryWmi("SerialNumber", "Win32_DiskDrive"));
        return str;
    }

    private static string QueryWmi(string Column, string SuperType)
    {
        string str2 = string.Empty;
        // The format arguments are swapped, giving for example Select SerialNumber from
        // Win32_BIOS.
        string requestUri = string.Format("Select {1} from {0}", SuperType, Column);
        ManagementObjectSearcher searcher = new ManagementObjectSearcher(requestUri);
        ManagementObjectCollection objects = searcher.Get();
        foreach (ManagementObject obj2 in objects)
        {
            // A null serial concatenates as empty, leaving only the separator. The trailing
            // separator is trimmed on return.
            str2 = str2 + ((string) obj2[Column]) + ";";
        }
        return str2.TrimEnd(new char[] { ';' });
    }
}
