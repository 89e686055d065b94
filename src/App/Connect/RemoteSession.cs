using System;
using HttpMethod = Autodesk.Revit.HttpMethod;
using ParsingMode = Autodesk.Revit.ParsingMode;


namespace App.Connect
{
    public sealed partial class RemoteSession : ITokenSource, IDisposable
    {
        #region Constructor
        static RemoteSession()
        {
            dos = true;
        }

        public RemoteSession()
        {
             dop = string.Empty;
             doq = zt.ilh(); 
             dor = cdj.mvp();
        }
        #endregion Constructor

        #region Properties and methods
        public string StoredValue
        {
            get
            {
                return bps.ltc( dor )
                    ? bhc.laz( dor )
                    : null;
            }
        }

        public bool HasStoredValue
        {
            get
            {
                return bps.ltc(dor);
            }
        }

        public string DefaultValue
        {
            get { return null; }
        }

        public string RequestData
        {
            set { if (dot != value) dop = string.Empty; dot = value; }
        }

        // Cleanup resources
        public void Dispose() { }

        public string Response
        {
            get
            {
                if (HasStoredValue)
                {
                    if (bud.mck(dop))
                    {
                        dop = vo.icp(dor, dot, aws.kfv(), HttpMethod.Post, ParsingMode.Normal, "", "");
                    }
                }

                return dop; 
            }
        }
        #endregion Properties and methods        
    }
}
