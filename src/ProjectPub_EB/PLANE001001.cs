using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ProjectPub_EB
{
    /// <summary>
    /// The calculation models linked to the Revit model. The plane module's link settings (关联设置)
    /// write them to &lt;ProData&gt;\PLANE001001.dat: one model a line, "ModelId, ModelType,
    /// ModelPath" separated by tabs.
    /// </summary>
    public class PLANE001001 : ProjectData
    {
        public List<CSimModelRelateInfo> ModelRelate { get; } = new List<CSimModelRelateInfo>();

        /// <summary>Reads the linked models; with no file there are none.</summary>
        public void LoadModelRelateData()
        {
            ModelRelate.Clear();
            string dataFile = ProDataPath + "\\PLANE001001.dat";
            if (!File.Exists(dataFile))
            {
                return;
            }
            StreamReader sr = new StreamReader(dataFile, Encoding.Default);
            string line;
            while ((line = sr.ReadLine()) != null)
            {
                string[] t = line.Split('\t');
                if (t.Length < 3)
                {
                    continue;
                }
                ModelRelate.Add(new CSimModelRelateInfo { ModelId = Convert.ToInt32(t[0]), ModelType = t[1], ModelPath = t[2] });
            }
            sr.Close();
        }

        /// <summary>The linked model with that id, or null when there is none.</summary>
        public CSimModelRelateInfo GetModelRelate(int modelId)
        {
            foreach (CSimModelRelateInfo relate in ModelRelate)
            {
                if (relate.ModelId == modelId)
                {
                    return relate;
                }
            }
            return null;
        }
    }
}
