using System.IO;
using RevitAPI_Pub;

namespace ProjectPub_EB
{
    /// <summary>
    /// Where a model's project data lives: the modules keep their files in
    /// &lt;RevitModelPath&gt;\&lt;RevitProName&gt;[ProData]\ beside the model file.
    /// </summary>
    public class ProjectData
    {
        /// <summary>Folder of the model file, without a closing backslash.</summary>
        public string RevitModelPath { get; private set; }
        /// <summary>Model file name without its extension.</summary>
        public string RevitProName { get; private set; }
        public string ProDataPath { get { return RevitModelPath + "\\" + RevitProName + "[ProData]"; } }

        /// <summary>
        /// Takes the paths from the model; false when there is no model or it has never been
        /// saved. With ifCreate the [ProData] folder is made when missing.
        /// </summary>
        public bool GetRevitModelPath(Document doc, ExternalCommandData commandData, bool ifCreate = false)
        {
            if (doc == null || string.IsNullOrEmpty(doc.PathName))
            {
                return false;
            }
            string modelPath = doc.PathName.Replace('/', '\\');
            int cut = modelPath.LastIndexOf('\\');
            RevitModelPath = cut < 0 ? "." : modelPath.Substring(0, cut);
            RevitProName = doc.Title;
            if (ifCreate)
            {
                Directory.CreateDirectory(ProDataPath);
            }
            return true;
        }
    }
}
