namespace DRADATOR.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "15.9.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        public Settings() {
        }
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public long PointOrder {
            get {
                return ((long)(this["PointOrder"]));
            }
            set {
                this["PointOrder"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ExportPath {
            get {
                return ((string)(this["ExportPath"]));
            }
            set {
                this["ExportPath"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ImportPath {
            get {
                return ((string)(this["ImportPath"]));
            }
            set {
                this["ImportPath"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public long FindBlockDescOpt {
            get {
                return ((long)(this["FindBlockDescOpt"]));
            }
            set {
                this["FindBlockDescOpt"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public long HangerExistDescOpt {
            get {
                return ((long)(this["HangerExistDescOpt"]));
            }
            set {
                this["HangerExistDescOpt"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool LocDupeOnExport {
            get {
                return ((bool)(this["LocDupeOnExport"]));
            }
            set {
                this["LocDupeOnExport"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("CALVETO Location Points")]
        public string LastInsertPointLayer {
            get {
                return ((string)(this["LastInsertPointLayer"]));
            }
            set {
                this["LastInsertPointLayer"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Control Point")]
        public string CPDesc {
            get {
                return ((string)(this["CPDesc"]));
            }
            set {
                this["CPDesc"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Collections.Specialized.StringCollection DefaultDuctLayers {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["DefaultDuctLayers"]));
            }
            set {
                this["DefaultDuctLayers"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Collections.Specialized.StringCollection DefaultPipeLayers {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["DefaultPipeLayers"]));
            }
            set {
                this["DefaultPipeLayers"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Collections.Specialized.StringCollection DefaultSleeveLayers {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["DefaultSleeveLayers"]));
            }
            set {
                this["DefaultSleeveLayers"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Collections.Specialized.StringCollection DefaultElecLayers {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["DefaultElecLayers"]));
            }
            set {
                this["DefaultElecLayers"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Collections.Specialized.StringCollection DefaultWallLayers {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["DefaultWallLayers"]));
            }
            set {
                this["DefaultWallLayers"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("CALVETO Control Points")]
        public string CPLayer {
            get {
                return ((string)(this["CPLayer"]));
            }
            set {
                this["CPLayer"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int HangerExistSysOpt {
            get {
                return ((int)(this["HangerExistSysOpt"]));
            }
            set {
                this["HangerExistSysOpt"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Collections.Specialized.StringCollection DefaultDuctDescs {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["DefaultDuctDescs"]));
            }
            set {
                this["DefaultDuctDescs"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Collections.Specialized.StringCollection DefaultElecDescs {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["DefaultElecDescs"]));
            }
            set {
                this["DefaultElecDescs"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Collections.Specialized.StringCollection DefaultPipeDescs {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["DefaultPipeDescs"]));
            }
            set {
                this["DefaultPipeDescs"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Collections.Specialized.StringCollection DefaultSleeveDescs {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["DefaultSleeveDescs"]));
            }
            set {
                this["DefaultSleeveDescs"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Collections.Specialized.StringCollection DefaultWallDescs {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["DefaultWallDescs"]));
            }
            set {
                this["DefaultWallDescs"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public byte ElevDefPickType {
            get {
                return ((byte)(this["ElevDefPickType"]));
            }
            set {
                this["ElevDefPickType"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ExportElevation100 {
            get {
                return ((bool)(this["ExportElevation100"]));
            }
            set {
                this["ExportElevation100"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(",")]
        public string ExportDelimiter {
            get {
                return ((string)(this["ExportDelimiter"]));
            }
            set {
                this["ExportDelimiter"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("csv")]
        public string ExportExtension {
            get {
                return ((string)(this["ExportExtension"]));
            }
            set {
                this["ExportExtension"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string HangerExistDescCalcFiedTxt {
            get {
                return ((string)(this["HangerExistDescCalcFiedTxt"]));
            }
            set {
                this["HangerExistDescCalcFiedTxt"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string HangerExistDescCalcExportTxt {
            get {
                return ((string)(this["HangerExistDescCalcExportTxt"]));
            }
            set {
                this["HangerExistDescCalcExportTxt"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string CustBlockAdder {
            get {
                return ((string)(this["CustBlockAdder"]));
            }
            set {
                this["CustBlockAdder"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool DisableSiblingPtDecimals {
            get {
                return ((bool)(this["DisableSiblingPtDecimals"]));
            }
            set {
                this["DisableSiblingPtDecimals"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IncludeHangBlockDuct {
            get {
                return ((bool)(this["IncludeHangBlockDuct"]));
            }
            set {
                this["IncludeHangBlockDuct"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IncludeHangBlockPipe {
            get {
                return ((bool)(this["IncludeHangBlockPipe"]));
            }
            set {
                this["IncludeHangBlockPipe"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IncludeHangBlockElec {
            get {
                return ((bool)(this["IncludeHangBlockElec"]));
            }
            set {
                this["IncludeHangBlockElec"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IncludeHangBlockElec2 {
            get {
                return ((bool)(this["IncludeHangBlockElec2"]));
            }
            set {
                this["IncludeHangBlockElec2"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1-5/8\" Strut")]
        public string ElecStrutDesc {
            get {
                return ((string)(this["ElecStrutDesc"]));
            }
            set {
                this["ElecStrutDesc"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("All Thread Rod")]
        public string ElecRodDesc {
            get {
                return ((string)(this["ElecRodDesc"]));
            }
            set {
                this["ElecRodDesc"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(".5")]
        public string ElecRodSize {
            get {
                return ((string)(this["ElecRodSize"]));
            }
            set {
                this["ElecRodSize"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string HangerBlockLayer {
            get {
                return ((string)(this["HangerBlockLayer"]));
            }
            set {
                this["HangerBlockLayer"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("8")]
        public int ExportPrecision {
            get {
                return ((int)(this["ExportPrecision"]));
            }
            set {
                this["ExportPrecision"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Use2LvlTrapezeBlock {
            get {
                return ((bool)(this["Use2LvlTrapezeBlock"]));
            }
            set {
                this["Use2LvlTrapezeBlock"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AddItemNumToDesc {
            get {
                return ((bool)(this["AddItemNumToDesc"]));
            }
            set {
                this["AddItemNumToDesc"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SizeAsDescSingleCentPoint {
            get {
                return ((bool)(this["SizeAsDescSingleCentPoint"]));
            }
            set {
                this["SizeAsDescSingleCentPoint"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public byte ElevDefPickType2 {
            get {
                return ((byte)(this["ElevDefPickType2"]));
            }
            set {
                this["ElevDefPickType2"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string RenumStartLoc {
            get {
                return ((string)(this["RenumStartLoc"]));
            }
            set {
                this["RenumStartLoc"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("4")]
        public string RenumEndLoc {
            get {
                return ((string)(this["RenumEndLoc"]));
            }
            set {
                this["RenumEndLoc"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string RenumSelectStyle {
            get {
                return ((string)(this["RenumSelectStyle"]));
            }
            set {
                this["RenumSelectStyle"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("222222")]
        public string RenumTypeSelect {
            get {
                return ((string)(this["RenumTypeSelect"]));
            }
            set {
                this["RenumTypeSelect"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Data.DataTable Offsets {
            get {
                return ((global::System.Data.DataTable)(this["Offsets"]));
            }
            set {
                this["Offsets"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string HangerExistSkipItemPropSetField {
            get {
                return ((string)(this["HangerExistSkipItemPropSetField"]));
            }
            set {
                this["HangerExistSkipItemPropSetField"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Data.DataTable DescriptionReplace {
            get {
                return ((global::System.Data.DataTable)(this["DescriptionReplace"]));
            }
            set {
                this["DescriptionReplace"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Data.DataTable FindAndReplace {
            get {
                return ((global::System.Data.DataTable)(this["FindAndReplace"]));
            }
            set {
                this["FindAndReplace"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool FilterByDescription {
            get {
                return ((bool)(this["FilterByDescription"]));
            }
            set {
                this["FilterByDescription"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool UseItemNumAsPointNum {
            get {
                return ((bool)(this["UseItemNumAsPointNum"]));
            }
            set {
                this["UseItemNumAsPointNum"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public double Lvl2TrapezeDefHeight {
            get {
                return ((double)(this["Lvl2TrapezeDefHeight"]));
            }
            set {
                this["Lvl2TrapezeDefHeight"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Duct Pt")]
        public string RevitFamTypeDuct {
            get {
                return ((string)(this["RevitFamTypeDuct"]));
            }
            set {
                this["RevitFamTypeDuct"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Pipe Pt")]
        public string RevitFamTypePipe {
            get {
                return ((string)(this["RevitFamTypePipe"]));
            }
            set {
                this["RevitFamTypePipe"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Sleeve Pt")]
        public string RevitFamTypeSleeve {
            get {
                return ((string)(this["RevitFamTypeSleeve"]));
            }
            set {
                this["RevitFamTypeSleeve"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Electrical Pt")]
        public string RevitFamTypeElec {
            get {
                return ((string)(this["RevitFamTypeElec"]));
            }
            set {
                this["RevitFamTypeElec"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Wall Pt")]
        public string RevitFamTypeWall {
            get {
                return ((string)(this["RevitFamTypeWall"]));
            }
            set {
                this["RevitFamTypeWall"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string RevitFamOverridePath {
            get {
                return ((string)(this["RevitFamOverridePath"]));
            }
            set {
                this["RevitFamOverridePath"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ExportHeaderPrefix {
            get {
                return ((string)(this["ExportHeaderPrefix"]));
            }
            set {
                this["ExportHeaderPrefix"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2000")]
        public int StartNumDuct {
            get {
                return ((int)(this["StartNumDuct"]));
            }
            set {
                this["StartNumDuct"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("4000")]
        public int StartNumPipe {
            get {
                return ((int)(this["StartNumPipe"]));
            }
            set {
                this["StartNumPipe"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("6000")]
        public int StartNumSleeve {
            get {
                return ((int)(this["StartNumSleeve"]));
            }
            set {
                this["StartNumSleeve"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1000")]
        public int StartNumElec {
            get {
                return ((int)(this["StartNumElec"]));
            }
            set {
                this["StartNumElec"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3000")]
        public int StartNumWall {
            get {
                return ((int)(this["StartNumWall"]));
            }
            set {
                this["StartNumWall"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int StartNumControl {
            get {
                return ((int)(this["StartNumControl"]));
            }
            set {
                this["StartNumControl"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SettingsNeedUpgrade {
            get {
                return ((bool)(this["SettingsNeedUpgrade"]));
            }
            set {
                this["SettingsNeedUpgrade"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AddLayertoExport {
            get {
                return ((bool)(this["AddLayertoExport"]));
            }
            set {
                this["AddLayertoExport"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int RevWallsDefMarkStyle1 {
            get {
                return ((int)(this["RevWallsDefMarkStyle1"]));
            }
            set {
                this["RevWallsDefMarkStyle1"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int RevWallsDefMarkStyle2 {
            get {
                return ((int)(this["RevWallsDefMarkStyle2"]));
            }
            set {
                this["RevWallsDefMarkStyle2"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int RevWallsDefSelStyle {
            get {
                return ((int)(this["RevWallsDefSelStyle"]));
            }
            set {
                this["RevWallsDefSelStyle"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool RevWallsDefSelTypes {
            get {
                return ((bool)(this["RevWallsDefSelTypes"]));
            }
            set {
                this["RevWallsDefSelTypes"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int RevWallsDefDescStyle {
            get {
                return ((int)(this["RevWallsDefDescStyle"]));
            }
            set {
                this["RevWallsDefDescStyle"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int RevSlabsDefMarkStyle1 {
            get {
                return ((int)(this["RevSlabsDefMarkStyle1"]));
            }
            set {
                this["RevSlabsDefMarkStyle1"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int RevSlabsDefMarkStyle2 {
            get {
                return ((int)(this["RevSlabsDefMarkStyle2"]));
            }
            set {
                this["RevSlabsDefMarkStyle2"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int RevSlabsDefSelStyle {
            get {
                return ((int)(this["RevSlabsDefSelStyle"]));
            }
            set {
                this["RevSlabsDefSelStyle"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool RevSlabsDefSelTypes {
            get {
                return ((bool)(this["RevSlabsDefSelTypes"]));
            }
            set {
                this["RevSlabsDefSelTypes"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int RevSlabsDefDescStyle {
            get {
                return ((int)(this["RevSlabsDefDescStyle"]));
            }
            set {
                this["RevSlabsDefDescStyle"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool RevWallsDefMinPts {
            get {
                return ((bool)(this["RevWallsDefMinPts"]));
            }
            set {
                this["RevWallsDefMinPts"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www." +
            "w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r" +
            "\n  <string>Stake Out</string>\r\n  <string>Staked</string>\r\n  <string>Verify</stri" +
            "ng>\r\n  <string>Verified</string>\r\n  <string>As Built</string>\r\n  <string>Existin" +
            "g</string>\r\n  <string>Control Point</string>\r\n  <string>Monument</string>\r\n  <st" +
            "ring>Target</string>\r\n</ArrayOfString>")]
        public global::System.Collections.Specialized.StringCollection PointRoles {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["PointRoles"]));
            }
            set {
                this["PointRoles"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Stake Out")]
        public string LastPointRoleGeneral {
            get {
                return ((string)(this["LastPointRoleGeneral"]));
            }
            set {
                this["LastPointRoleGeneral"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Staked")]
        public string LastPointRoleImport {
            get {
                return ((string)(this["LastPointRoleImport"]));
            }
            set {
                this["LastPointRoleImport"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Control Point")]
        public string LastPointRoleControl {
            get {
                return ((string)(this["LastPointRoleControl"]));
            }
            set {
                this["LastPointRoleControl"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AddServiceToDesc {
            get {
                return ((bool)(this["AddServiceToDesc"]));
            }
            set {
                this["AddServiceToDesc"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool RevAllowLinkedFilePoints {
            get {
                return ((bool)(this["RevAllowLinkedFilePoints"]));
            }
            set {
                this["RevAllowLinkedFilePoints"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool DescDefaultIncludeSize {
            get {
                return ((bool)(this["DescDefaultIncludeSize"]));
            }
            set {
                this["DescDefaultIncludeSize"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MAPAddCustDatatoDesc {
            get {
                return ((string)(this["MAPAddCustDatatoDesc"]));
            }
            set {
                this["MAPAddCustDatatoDesc"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("6")]
        public short ACADDefaultLayerColor {
            get {
                return ((short)(this["ACADDefaultLayerColor"]));
            }
            set {
                this["ACADDefaultLayerColor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.5")]
        public double RevitMaxAnalysisDeviation {
            get {
                return ((double)(this["RevitMaxAnalysisDeviation"]));
            }
            set {
                this["RevitMaxAnalysisDeviation"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Collections.Specialized.StringCollection DefPrefixes {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["DefPrefixes"]));
            }
            set {
                this["DefPrefixes"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LastPointPrefix {
            get {
                return ((string)(this["LastPointPrefix"]));
            }
            set {
                this["LastPointPrefix"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int ImportDefUOM {
            get {
                return ((int)(this["ImportDefUOM"]));
            }
            set {
                this["ImportDefUOM"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int ExportDefUOM {
            get {
                return ((int)(this["ExportDefUOM"]));
            }
            set {
                this["ExportDefUOM"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.5")]
        public double RevAnalysisMaxDeviation {
            get {
                return ((double)(this["RevAnalysisMaxDeviation"]));
            }
            set {
                this["RevAnalysisMaxDeviation"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AddCodeColumntoExport {
            get {
                return ((bool)(this["AddCodeColumntoExport"]));
            }
            set {
                this["AddCodeColumntoExport"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int PtCmpDevDisUOM {
            get {
                return ((int)(this["PtCmpDevDisUOM"]));
            }
            set {
                this["PtCmpDevDisUOM"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public string ExportElevationVal {
            get {
                return ((string)(this["ExportElevationVal"]));
            }
            set {
                this["ExportElevationVal"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int NavMarkPtsDefMarkStyle1 {
            get {
                return ((int)(this["NavMarkPtsDefMarkStyle1"]));
            }
            set {
                this["NavMarkPtsDefMarkStyle1"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int NavMarkPtsDefMarkStyle2 {
            get {
                return ((int)(this["NavMarkPtsDefMarkStyle2"]));
            }
            set {
                this["NavMarkPtsDefMarkStyle2"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int NavMarkPtsDefMKG1 {
            get {
                return ((int)(this["NavMarkPtsDefMKG1"]));
            }
            set {
                this["NavMarkPtsDefMKG1"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int NavMarkPtsDefMKG2 {
            get {
                return ((int)(this["NavMarkPtsDefMKG2"]));
            }
            set {
                this["NavMarkPtsDefMKG2"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int NavMarkPtsDefDescStyle {
            get {
                return ((int)(this["NavMarkPtsDefDescStyle"]));
            }
            set {
                this["NavMarkPtsDefDescStyle"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool NavMarkPtsDefGenOpt1 {
            get {
                return ((bool)(this["NavMarkPtsDefGenOpt1"]));
            }
            set {
                this["NavMarkPtsDefGenOpt1"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LastPointTypeGeneral {
            get {
                return ((string)(this["LastPointTypeGeneral"]));
            }
            set {
                this["LastPointTypeGeneral"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LastPointSystemGeneral {
            get {
                return ((string)(this["LastPointSystemGeneral"]));
            }
            set {
                this["LastPointSystemGeneral"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int RevFabRDefDescStyle {
            get {
                return ((int)(this["RevFabRDefDescStyle"]));
            }
            set {
                this["RevFabRDefDescStyle"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int RevFabHDefDescStyle {
            get {
                return ((int)(this["RevFabHDefDescStyle"]));
            }
            set {
                this["RevFabHDefDescStyle"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int RevFabPDefDescStyle {
            get {
                return ((int)(this["RevFabPDefDescStyle"]));
            }
            set {
                this["RevFabPDefDescStyle"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int RevFabRDefMarkStyle1 {
            get {
                return ((int)(this["RevFabRDefMarkStyle1"]));
            }
            set {
                this["RevFabRDefMarkStyle1"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int RevFabHDefMarkStyle1 {
            get {
                return ((int)(this["RevFabHDefMarkStyle1"]));
            }
            set {
                this["RevFabHDefMarkStyle1"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int RevFabPDefMarkStyle1 {
            get {
                return ((int)(this["RevFabPDefMarkStyle1"]));
            }
            set {
                this["RevFabPDefMarkStyle1"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int RevFabRDefMarkStyle2 {
            get {
                return ((int)(this["RevFabRDefMarkStyle2"]));
            }
            set {
                this["RevFabRDefMarkStyle2"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int RevFabHDefMarkStyle2 {
            get {
                return ((int)(this["RevFabHDefMarkStyle2"]));
            }
            set {
                this["RevFabHDefMarkStyle2"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int RevFabPDefMarkStyle2 {
            get {
                return ((int)(this["RevFabPDefMarkStyle2"]));
            }
            set {
                this["RevFabPDefMarkStyle2"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int RevFabRDefSelStyle {
            get {
                return ((int)(this["RevFabRDefSelStyle"]));
            }
            set {
                this["RevFabRDefSelStyle"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int RevFabHDefSelStyle {
            get {
                return ((int)(this["RevFabHDefSelStyle"]));
            }
            set {
                this["RevFabHDefSelStyle"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int RevFabPDefSelStyle {
            get {
                return ((int)(this["RevFabPDefSelStyle"]));
            }
            set {
                this["RevFabPDefSelStyle"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool RevFabRDefSelTypes {
            get {
                return ((bool)(this["RevFabRDefSelTypes"]));
            }
            set {
                this["RevFabRDefSelTypes"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool RevFabHDefSelTypes {
            get {
                return ((bool)(this["RevFabHDefSelTypes"]));
            }
            set {
                this["RevFabHDefSelTypes"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool RevFabPDefSelTypes {
            get {
                return ((bool)(this["RevFabPDefSelTypes"]));
            }
            set {
                this["RevFabPDefSelTypes"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int RevInstDefDescStyle {
            get {
                return ((int)(this["RevInstDefDescStyle"]));
            }
            set {
                this["RevInstDefDescStyle"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int RevInstDefMarkStyle1 {
            get {
                return ((int)(this["RevInstDefMarkStyle1"]));
            }
            set {
                this["RevInstDefMarkStyle1"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int RevInstDefMarkStyle2 {
            get {
                return ((int)(this["RevInstDefMarkStyle2"]));
            }
            set {
                this["RevInstDefMarkStyle2"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int RevInstDefSelStyle {
            get {
                return ((int)(this["RevInstDefSelStyle"]));
            }
            set {
                this["RevInstDefSelStyle"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool RevInstDefSelTypes {
            get {
                return ((bool)(this["RevInstDefSelTypes"]));
            }
            set {
                this["RevInstDefSelTypes"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int ManualLastTab {
            get {
                return ((int)(this["ManualLastTab"]));
            }
            set {
                this["ManualLastTab"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ExportLeicaDef {
            get {
                return ((bool)(this["ExportLeicaDef"]));
            }
            set {
                this["ExportLeicaDef"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ExportDwgDef {
            get {
                return ((bool)(this["ExportDwgDef"]));
            }
            set {
                this["ExportDwgDef"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ExportTopconDef {
            get {
                return ((bool)(this["ExportTopconDef"]));
            }
            set {
                this["ExportTopconDef"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www." +
            "w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r" +
            "\n  <string>Duct Pt</string>\r\n  <string>Electrical Pt</string>\r\n  <string>Pipe Pt" +
            "</string>\r\n  <string>Sleeve Pt</string>\r\n  <string>Wall Pt</string>\r\n  <string>C" +
            "ontrol Pt</string>\r\n  <string>Anchor Bolt Pt</string>\r\n  <string>Embed Pt</string>" +
            "\r\n  <string>Concrete Pt</string>\r\n  <string>Conduit Pt</string>\r\n  <string>Cable" +
            "Tray Pt</string>\r\n  <string>Generic Pt</string>\r\n</ArrayOfString>")]
        public global::System.Collections.Specialized.StringCollection PointTypes {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["PointTypes"]));
            }
            set {
                this["PointTypes"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Duct Pt")]
        public string LastPointType {
            get {
                return ((string)(this["LastPointType"]));
            }
            set {
                this["LastPointType"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LastPointTypeImport {
            get {
                return ((string)(this["LastPointTypeImport"]));
            }
            set {
                this["LastPointTypeImport"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int RevCondDefDescStyle {
            get {
                return ((int)(this["RevCondDefDescStyle"]));
            }
            set {
                this["RevCondDefDescStyle"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int RevCondDefMarkStyle1 {
            get {
                return ((int)(this["RevCondDefMarkStyle1"]));
            }
            set {
                this["RevCondDefMarkStyle1"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int RevCondDefMarkStyle2 {
            get {
                return ((int)(this["RevCondDefMarkStyle2"]));
            }
            set {
                this["RevCondDefMarkStyle2"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int RevCondDefSelStyle {
            get {
                return ((int)(this["RevCondDefSelStyle"]));
            }
            set {
                this["RevCondDefSelStyle"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool RevCondDefSelTypes {
            get {
                return ((bool)(this["RevCondDefSelTypes"]));
            }
            set {
                this["RevCondDefSelTypes"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool RevCondDefGenOpt1 {
            get {
                return ((bool)(this["RevCondDefGenOpt1"]));
            }
            set {
                this["RevCondDefGenOpt1"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int RevPipeDefDescStyle {
            get {
                return ((int)(this["RevPipeDefDescStyle"]));
            }
            set {
                this["RevPipeDefDescStyle"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int RevPipeDefMarkStyle1 {
            get {
                return ((int)(this["RevPipeDefMarkStyle1"]));
            }
            set {
                this["RevPipeDefMarkStyle1"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int RevPipeDefMarkStyle2 {
            get {
                return ((int)(this["RevPipeDefMarkStyle2"]));
            }
            set {
                this["RevPipeDefMarkStyle2"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int RevPipeDefSelStyle {
            get {
                return ((int)(this["RevPipeDefSelStyle"]));
            }
            set {
                this["RevPipeDefSelStyle"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool RevPipeDefSelTypes {
            get {
                return ((bool)(this["RevPipeDefSelTypes"]));
            }
            set {
                this["RevPipeDefSelTypes"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool RevPipeDefGenOpt1 {
            get {
                return ((bool)(this["RevPipeDefGenOpt1"]));
            }
            set {
                this["RevPipeDefGenOpt1"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int RevPipeDefCurveOpt {
            get {
                return ((int)(this["RevPipeDefCurveOpt"]));
            }
            set {
                this["RevPipeDefCurveOpt"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int RevCondDefCurveOpt {
            get {
                return ((int)(this["RevCondDefCurveOpt"]));
            }
            set {
                this["RevCondDefCurveOpt"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int RevFabRDefCurveOpt {
            get {
                return ((int)(this["RevFabRDefCurveOpt"]));
            }
            set {
                this["RevFabRDefCurveOpt"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int RevWallsDefCurveOpt {
            get {
                return ((int)(this["RevWallsDefCurveOpt"]));
            }
            set {
                this["RevWallsDefCurveOpt"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int RevSlabsDefCurveOpt {
            get {
                return ((int)(this["RevSlabsDefCurveOpt"]));
            }
            set {
                this["RevSlabsDefCurveOpt"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www." +
            "w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r" +
            "\n  <string>2000</string>\r\n  <string>1000</string>\r\n  <string>4000</string>\r\n  <" +
            "string>6000</string>\r\n  <string>3000</string>\r\n  <string>0</string>\r\n  <string>" +
            "7000</string>\r\n  <string>7000</string>\r\n  <string>8000</string>\r\n  <string>1000" +
            "</string>\r\n  <string>1000</string>\r\n  <string>1000</string>\r\n</ArrayOfString>" +
            "")]
        public global::System.Collections.Specialized.StringCollection PointTypesStartNum {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["PointTypesStartNum"]));
            }
            set {
                this["PointTypesStartNum"] = value;
            }
        }
    }
}
