using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Media;
using App.Holders;

namespace DRADATOR
{
    [Serializable]
    public class AutoMapItemCollection
    {
        private const String ExtendedHeader = "KEY,DESC TEXT,DESC LAYER,SYMBOL,SYM SCALE,SYM LAYER,SYM TRIM,MOVE DESC,MOVE NUM,MOVE ELEV,MOVE NODE,CONNECT,LINE LAYER,LINE TYPE,COLOR,2D,LINES,PLINE WIDTH,LEGAL DESC,SYM SCALE TOG,MARKER TYPE,MARKER SIZE,MARKER COLOR,EXCLUDE FROM DTM,POINT NUMBER LAYER,ELEVATION LAYER,NODE LAYER,DESC LAYER COLOR,NUMBER LAYER COLOR,ELEV LAYER COLOR,NODE LAYER COLOR,SCALE LAST,ROTATE LAST,ROTATE RANDOM,NO SYM ROTATION,PLOT EXACT DESC";

        private const String BasicHeader = "KEY,DESC TEXT,DESC LAYER,SYMBOL,SYM SCALE,SYM LAYER,SYM TRIM,MOVE DESC,MOVE NUM,MOVE ELEV,MOVE NODE,CONNECT,LINE LAYER,LINE TYPE,COLOR,2D,LINES,PLINE WIDTH,LEGAL DESC";

        public Int32 Version = 1;

        public List<AutoMapItem> Items = new List<AutoMapItem>();

        public AutoMapItemCollection()
        {
        }

        public Boolean Save(String path)
        {
            var writer = SingletonHolder022.ikx(path, false);
            try
            {
                InstanceHolder181.kgz(writer, StringLookup.dey(41551));
                foreach (var item in Items)
                {
                    InstanceHolder181.kgz(writer, SingletonHolder325.jiq(new String[] { item.Description, StringLookup.dey(1442), item.Description, StringLookup.dey(42391), item.Layer, StringLookup.dey(42428), Sentinel343.ous(ref item.Color), StringLookup.dey(42433), Sentinel343.ous(ref item.Symbol), StringLookup.dey(1442), SingletonHolder057.inp(ref item.Size), StringLookup.dey(1442), Sentinel343.ous(ref item.Color), StringLookup.dey(42452) }));
                }
            }
            finally
            {
                if (writer != null)
                {
                    ((IDisposable)writer).Dispose();
                }
            }
            return true;
        }

        public Boolean Load(String path)
        {
            var stream = InstanceHolder083.jzk(path, FileMode.Open);
            try
            {
                var reader = SingletonHolder353.jkw(stream);
                var color = 1;
                var symbol = 1;
                Double size = 0.5;
                if (!SingletonHolder256.jdc(InstanceHolder209.kjj(reader), StringLookup.dey(42483)))
                {
                    return false;
                }
                while (!SingletonHolder314.jhu(reader))
                {
                    var fields = InstanceHolder282.kpb(InstanceHolder209.kjj(reader), StringLookup.dey(1442));
                    if (fields.Length >= 19)
                    {
                        var item = ayv.leh();
                        if (!SingletonHolder330.jja(fields[1]))
                        {
                            item.Description = fields[1];
                        }
                        else if (!SingletonHolder330.jja(fields[0]))
                        {
                            item.Description = fields[0];
                        }
                        else
                        {
                            continue;
                        }
                        item.Layer = fields[12];
                        if (fields.Length > 20)
                        {
                            if (Choice17.pdp(fields[20], ref symbol))
                            {
                                item.Symbol = symbol;
                            }
                        }
                        if (fields.Length > 21 && azz.lgs(fields[21], ref size))
                        {
                            item.Size = size;
                        }
                        if (fields.Length > 22 && Choice17.pdp(fields[22], ref color))
                        {
                            item.Color = color;
                        }
                        Items.Add(item);
                    }
                }
                azg.lfg(reader);
            }
            finally
            {
                if (stream != null)
                {
                    ((IDisposable)stream).Dispose();
                }
            }
            return true;
        }
    }

    [Serializable]
    public class AutoMapItem : IEquatable<AutoMapItem>, ICloneable
    {
        public Int32 Symbol;

        public String Description = "";

        public Int32 Color = 1;

        public Double Size = 0.5;

        public String Layer = "";

        public AutoMapItem()
        {
        }

        public AutoMapItem(String description)
        {
            Description = description;
        }

        public override Boolean Equals(Object obj)
        {
            return ayu.lef(this, obj as AutoMapItem);
        }

        public Boolean Equals(AutoMapItem other)
        {
            if (SingletonHolder252.jcu(bfj.lrs(Description), bfj.lrs(other.Description)))
            {
                return true;
            }

            return false;
        }

        public Object Clone()
        {
            return ays.leb(this);
        }
    }
}
