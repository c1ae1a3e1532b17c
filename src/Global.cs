using System.IO;
using System.Windows.Forms;

namespace DRAMEZA.Todo
{
    public static class Global
    {
        /// <summary>
        /// Gets or sets whether a file is currently loaded.
        /// </summary>
        public static bool IsLoaded { get; set; }

        /// <summary>
        /// Gets or sets the root folder of the current file.
        /// </summary>
        public static string Root { get; set; }

        /// <summary>
        /// Gets or sets the filename of the current file.
        /// </summary>
        public static string FileName { get; set; }

        /// <summary>
        /// Gets the full file path of the current file.
        /// </summary>
        public static string FileLocation
        {
            // Both Root and FileName must be set. For example, Root "C:\Lists" with FileName
            // "work.txt" gives "C:\Lists\work.txt".
            get { return Path.Combine(Global.Root, Global.FileName); }
        }

        /// <summary>
        /// Gets the title of the current file.
        /// </summary>
        public static string Title
        {
            // For that path the title is "work".
            get { return Path.GetFileNameWithoutExtension(Global.FileLocation); }
        }
    }
}
