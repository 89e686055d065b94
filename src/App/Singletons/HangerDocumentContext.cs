/*
 * Holds the hanger state for one AutoCAD drawing: one PointTable slot for each pipe material and
 * duct shape, a SelectedPart slot, and two plain integers, TableIndex and RowIndex. Every property
 * is a get/set pass-through with no validation. The constructor stores the document and creates an
 * ErrorLog from the document's name.
 */
using Autodesk.AutoCAD.ApplicationServices;
using JalreTec;

namespace App.Singletons
{
    public sealed class HangerDocumentContext
    {
        private const string _dataString = "QDAT";
        private const string _sectionString = "GTPS";
        private const string _adskPntLayerString = "ADSKPNTLAY";
        private const string _pntLayerString = "PNTLAY";
        /// <summary>
        /// Public display names for the hanger tables, one for each PointTable slot below.
        /// </summary>
        public const string PipeHangerTableName = "Pipe Hanger Table";
        public const string CopperHangerTableName = "Copper Hanger Table";
        public const string PvcSch40HangerTableName = "PVC40 Hanger Table";
        public const string PvcSch80HangerTableName = "PVC80 Hanger Table";
        public const string PexHangerTableName = "PEX Hanger Table";
        public const string RectHangerTableName = "Rect Hanger Table";
        public const string RoundHangerTableName = "Round Hanger Table";
        public const string OvalHangerTableName = "Oval Hanger Table";

        //Internal Variables Declarations
        private int m_tableIndex;
        private int m_rowIndex;
        private PointTable m_pipe;
        private PointTable m_copper;
        private PointTable m_pvc;
        private PointTable m_pex;
        private PointTable m_rect;
        private PointTable m_round;
        private PointTable m_oval;
        /// <summary>
        /// Set only through its property; nothing here keeps it matched to any of the slots above.
        /// </summary>
        private PointTable m_selectedPart;

        ErrorLog m_ErrLogger;
        /// <summary>
        /// Static, so every instance shares one document reference, and constructing a context for
        /// another drawing replaces it for all existing instances.
        /// </summary>
        static Document m_Doc;

        #region Getters and Setters
        public int TableIndex
        {
            get { return m_tableIndex; }
            set { m_tableIndex = value; }
        }
        public int RowIndex
        {
            get { return m_rowIndex; }
            set { m_rowIndex = value; }
        }
        public PointTable Pipe
        {
            get { return m_pipe; }
            set { m_pipe = value; }
        }
        public PointTable Copper
        {
            get { return m_copper; }
            set { m_copper = value; }
        }
        public PointTable Pvc
        {
            get { return m_pvc; }
            set { m_pvc = value; }
        }
        public PointTable Pex
        {
            get { return m_pex; }
            set { m_pex = value; }
        }
        public PointTable Rect
        {
            get { return m_rect; }
            set { m_rect = value; }
        }
        public PointTable Round
        {
            get { return m_round; }
            set { m_round = value; }
        }
        public PointTable Oval
        {
            get { return m_oval; }
            set { m_oval = value; }
        }
        public PointTable SelectedPart
        {
            get { return m_selectedPart; }
            set { m_selectedPart = value; }
        }

        #endregion Getters and Setters

        //Constructor
        public HangerDocumentContext(Document doc)
        {
            m_Doc = doc;

            // The document's Name is handed to ErrorLog as its file path.
            string filePath = doc.Name;

            m_ErrLogger = new JalreTec.ErrorLog(filePath);
        }
    }
}
