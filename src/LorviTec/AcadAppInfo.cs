namespace LorviTec
{
    /// <summary>A found AutoCAD, Revit or Navisworks install: its name, registry key, version, folder and the add-on's registration.</summary>
    public struct AcadAppInfo
    {
        public string AcadApp;
        public string RegKey;
        public string AcadVersion;
        public string AcadLoc;
        public int AcadBits;
        public bool IsRevit;
        public bool IsRevitNew;
        public bool IsNavis;
        public bool IsAppRegedLM;
        public bool IsAppRegedCU;
        public AcadVerInfo AcadVer;
    }

    /// <summary>The parts of an AutoCAD product key (ACAD-RPPP:LLL): release letter, product id and language.</summary>
    public struct AcadVerInfo
    {
        public string ProdRelease;
        public string ProdID;
        public string ProdLan;
    }
}
