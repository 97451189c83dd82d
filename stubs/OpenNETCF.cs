// Stand-in for the outside OpenNETCF libraries: the Compact Framework's missing Windows Forms
// controls (handed on to the desktop classes) and the desktop link to a handheld (RAPI), which is
// a plain stand-in that reports no device present.
namespace OpenNETCF.Windows.Forms
{
    /// <summary>Stand-in: the desktop GroupBox.</summary>
    public class GroupBox : System.Windows.Forms.GroupBox
    {
    }

    /// <summary>Stand-in: the desktop TextBox.</summary>
    public class TextBox2 : System.Windows.Forms.TextBox
    {
    }

    /// <summary>Stand-in: the casing values as the desktop TextBox knows them.</summary>
    public static class CharacterCasing
    {
        public const System.Windows.Forms.CharacterCasing Normal = System.Windows.Forms.CharacterCasing.Normal;
    }
}

namespace OpenNETCF.Desktop.Communication
{
    using System;

    /// <summary>Stand-in: folders on the handheld.</summary>
    public enum SystemFolders { Personal }

    /// <summary>Stand-in: the ActiveSync link to a handheld; no device is ever present here.</summary>
    public class RAPI : IDisposable
    {
        public bool DevicePresent
        {
            get { return false; }
        }

        public bool Connected
        {
            get { return false; }
        }

        public void Connect()
        {
        }

        public bool DeviceFileExists(string remoteFileName)
        {
            return false;
        }

        public string GetDeviceSystemFolderPath(SystemFolders folder)
        {
            return "";
        }

        public void CopyFileFromDevice(string localFileName, string remoteFileName, bool overwrite)
        {
            throw new InvalidOperationException("No device connected");
        }

        public void Dispose()
        {
        }
    }
}
