using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SecurePack.Properties;

namespace SecurePack.Controls
{
    /// <summary>
    /// Fills a small and a large image list with one icon per file extension. The icons come from
    /// the program's own images (PDF, XML, FO, ZFO, office documents), a generic document image
    /// for any other extension; both lists keep the same index for an extension.
    /// </summary>
    public class IconManager
    {
        private readonly ImageList m_SmallImageList;
        private readonly ImageList m_LargeImageList;
        private readonly Dictionary<string, int> m_ExtensionIndexes = new Dictionary<string, int>();

        public IconManager(ImageList smallImageList, ImageList largeImageList)
        {
            m_SmallImageList = smallImageList;
            m_LargeImageList = largeImageList;
        }

        public void ClearLists()
        {
            m_SmallImageList.Images.Clear();
            m_LargeImageList.Images.Clear();
            m_ExtensionIndexes.Clear();
        }

        /// <summary>
        /// Returns the index of the icon for the file's extension, adding the icon on first use.
        /// </summary>
        public int AddFileIcon2(string filePath)
        {
            string extension = Path.GetExtension(filePath).ToLower();
            int index;
            if (!m_ExtensionIndexes.TryGetValue(extension, out index))
            {
                index = m_SmallImageList.Images.Count;
                m_SmallImageList.Images.Add(GetIcon(extension, true));
                m_LargeImageList.Images.Add(GetIcon(extension, false));
                m_ExtensionIndexes.Add(extension, index);
            }
            return index;
        }

        private static Image GetIcon(string extension, bool small)
        {
            switch (extension)
            {
                case ".pdf":
                    return small ? Resources.PdfLogo16 : Resources.PdfLogo32;
                case ".xml":
                case ".isdoc":
                    return small ? Resources.xml16 : Resources.xml32;
                case ".fo":
                    return small ? Resources.fo16 : Resources.zfo32;
                case ".zfo":
                    return small ? Resources.zfo16 : Resources.zfo32;
                case ".doc":
                case ".docx":
                case ".xls":
                case ".xlsx":
                case ".ppt":
                case ".pptx":
                case ".odt":
                case ".ods":
                    return small ? Resources.Office_icon16 : Resources.Office_icon32;
                case ".p7s":
                case ".p7m":
                case ".tsr":
                    return small ? Resources.Certificate16 : Resources.Certificate32;
                default:
                    return small ? Resources.New16 : Resources.Document_Add_icon32;
            }
        }
    }
}
