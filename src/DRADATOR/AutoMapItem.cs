using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using SingletonHolders;

namespace DRADATOR
{
    /// <summary>
    /// used for Auto Map, point creation/placement tool
    /// </summary>
    [Serializable]
    public class AutoMapItemCollection
    {
        public int Version = 1;
        public List<AutoMapItem> Items = new List<AutoMapItem>();
        const string HeaderTextOrig = "KEY,DESC TEXT,DESC LAYER,SYMBOL,SYM SCALE,SYM LAYER,SYM TRIM,MOVE DESC,MOVE NUM,MOVE ELEV,MOVE NODE,CONNECT,LINE LAYER,LINE TYPE,COLOR,2D,LINES,PLINE WIDTH,LEGAL DESC";
        const string HeaderText = "KEY,DESC TEXT,DESC LAYER,SYMBOL,SYM SCALE,SYM LAYER,SYM TRIM,MOVE DESC,MOVE NUM,MOVE ELEV,MOVE NODE,CONNECT,LINE LAYER,LINE TYPE,COLOR,2D,LINES,PLINE WIDTH,LEGAL DESC,SYM SCALE TOG,MARKER TYPE,MARKER SIZE,MARKER COLOR,EXCLUDE FROM DTM,POINT NUMBER LAYER,ELEVATION LAYER,NODE LAYER,DESC LAYER COLOR,NUMBER LAYER COLOR,ELEV LAYER COLOR,NODE LAYER COLOR,SCALE LAST,ROTATE LAST,ROTATE RANDOM,NO SYM ROTATION,PLOT EXACT DESC";

        public bool ExportCsv(string fileName)
        {
            using (StreamWriter writer = new StreamWriter(fileName, false))
            {
                //write header
                writer.WriteLine(HeaderText);

                foreach (AutoMapItem item in Items)
                {
                    writer.WriteLine(item.Description + "," + item.Description + StringLookup.cvi(41640) + item.Layer
                        + StringLookup.cvi(41677) + item.Color + StringLookup.cvi(41682) + item.Symbol + "," + item.Size
                        + "," + item.Color + StringLookup.cvi(41701));
                }
            }
            return true;
        }

        public bool ImportCsv(string fileName)
        {
            using (FileStream fs = new FileStream(fileName, FileMode.Open))
            {
                StreamReader reader = new StreamReader(fs);
                int sym = 1;
                int col = 1;
                double size = 0.5;

                //look for head
                if (reader.ReadLine() != HeaderText)
                    return false;

                //read items
                while (!reader.EndOfStream)
                {
                    string[] data = reader.ReadLine().Split(',');

                    if (data.Length >= 19)
                    {
                        AutoMapItem item = new AutoMapItem();

                        if (data[1] != "")
                            item.Description = data[1];
                        else if (data[0] != "")
                            item.Description = data[0];
                        else
                            continue;

                        item.Layer = data[12];

                        if (data.Length > 20)
                        {
                            if (int.TryParse(data[20], out sym))
                                item.Symbol = sym;
                        }

                        if (data.Length > 21)
                        {
                            if (double.TryParse(data[21], out size))
                                item.Size = size;
                        }

                        if (data.Length > 22)
                        {
                            if (int.TryParse(data[22], out col))
                                item.Color = col;
                        }

                        this.Items.Add(item);
                    }
                }

                //close file
                reader.Close();
            }

            return true;
        }
    }

    [Serializable]
    public class AutoMapItem : IEquatable<AutoMapItem>, System.ICloneable
    {
        public int Symbol = 0;
        public string Description = "";
        public int Color = 1;
        public double Size = 0.5;
        public string Layer = "";

        public AutoMapItem() { }

        public AutoMapItem(string desc)
        {
            this.Description = desc;
        }

        public override bool Equals(object obj)
        {
            return this.Equals(obj as AutoMapItem);
        }

        public bool Equals(AutoMapItem other)
        {
            if (other == null)
                return false;

            if (this.Description.ToUpper() == other.Description.ToUpper())
                return true;
            else
                return false;
        }

        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
