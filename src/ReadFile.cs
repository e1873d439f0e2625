/*
 * FileEx only has an empty constructor; FileItem keeps four private fields that nothing here
 * exposes.
 */
using System.IO;
namespace Galtavex.WebTool
{
    public class FileEx
    {
        public FileEx()
        {
        }
    }
    public class FileItem
    {
        private string strContentType;
        private string strItemPath;
        private byte[] ItemData;
        private FileInfo fInfo;
    }
}
