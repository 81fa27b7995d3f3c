using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;

namespace GALVETIX.Common.Helpers
{
    /// <summary>
    /// Gives every user full rights on files and folders the program writes for others to use.
    /// </summary>
    public static class FileHelper
    {
        public static void SetFolderFullAccessRights(string folder)
        {
            var info = new DirectoryInfo(folder);
            DirectorySecurity security = info.GetAccessControl();
            security.AddAccessRule(new FileSystemAccessRule(everyone(), FileSystemRights.FullControl,
                InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit, PropagationFlags.None, AccessControlType.Allow));
            info.SetAccessControl(security);
        }

        public static void SetFileFullAccessRights(string fileName)
        {
            var info = new FileInfo(fileName);
            FileSecurity security = info.GetAccessControl();
            security.AddAccessRule(new FileSystemAccessRule(everyone(), FileSystemRights.FullControl, AccessControlType.Allow));
            info.SetAccessControl(security);
        }

        private static SecurityIdentifier everyone()
        {
            return new SecurityIdentifier(WellKnownSidType.WorldSid, null);
        }
    }
}
