namespace LORLENEX_Utilities
{
    /// <summary>
    /// The texts of the drawing utilities: messages, prompts and keywords, the DXF file's extension, and the
    /// selection filter values and command line strings that the DXF clean-up uses.
    /// </summary>
    internal static class Resources
    {
        // Messages of the DXF export
        internal static string strCreatingDXF => "The drawing will now be cleaned up and written as a DXF file.";
        internal static string strHatchCleanup => "Hatches are now replaced by their boundaries and removed.";
        internal static string strRemoveShapes => "Remove the shapes from the drawing?";
        internal static string strConfirmRemoveShapes => "Every shape of the drawing will be erased. Continue?";
        internal static string strRemoveShapesTitle => "Remove shapes";
        internal static string strPurgGrpDict => "Unused groups, blocks, layers and styles are now purged.";
        internal static string strNotSurePurge => "Some unused objects may be left. Purge the drawing again?";
        internal static string strPurgeAgain => "Purge again";
        internal static string strSaveFileAct => "The drawing will now be saved.";
        internal static string strDXFwasCreated => "The DXF file was created. The drawing will be saved and closed. Open the DXF file?";
        internal static string strOpenTheDXF => "Open the DXF file";
        internal static string strDXFwasCreatedsuccess => "The DXF file was created.";
        internal static string strDXFCouldnotbeCreatedLine1 => "The DXF file {0}{1}{2} could not be created.";
        internal static string strDXFCouldnotbeCreated => "The DXF file could not be created: ";
        internal static string strDxf => ".dxf";
        internal static string strdxf => ".dxf";

        // What the DXF clean-up selects and sends to the command line
        internal static string strShapeFilter => "SHAPE";
        internal static string strCleanupCommand => "explode" + '\x0003' + "all" + '\x0003' + '\x0003';

        // Operators of the selection filters
        internal static string strOr => "<OR";
        internal static string strOrend => "OR>";
        internal static string strEnd => "OR>";

        // Prompts and keywords of the elevation pick
        internal static string strPlsPickAdj => "\nPick the object that gives the elevation of the ";
        internal static string strPlsEntForobjPointKeyForAction => "\nPick an object, or choose a point or a typed elevation, for the ";
        internal static string strPlsPickEntForObjPointKeyForAction => "\nPick a point, or choose an object or a typed elevation, for the ";
        internal static string strCurElevForobj => "\nElevation of the ";
        internal static string strInvalidelevDefine => "\nNot an elevation. Elevation of the ";
        internal static string strForumla => " ";
        internal static string strUserChoice => ": ";
        internal static string strPickEntCurrent => "Entity";
        internal static string strPickPoint => "Point";
        internal static string strTypeElevation => "Type";

        // Messages of the layer, group and move utilities
        internal static string strExceptionWriteMsg => "\nError: ";
        internal static string strNolayersfoundFilt => ": no entities on the layer.";
        internal static string strCouldnotFindGroupDictName => "\nNo group named ";
        internal static string strNolayersaddedGroup1 => "\nNo entities were added to the group ";
        internal static string strNolayersmovedtoanotherlayer => "\nNo entities were moved to the other layer.";
        internal static string strNolayersmoved => "No entities were moved.";
        internal static string strEntitynotMovedExc => "\nThe entities could not be moved.";
    }
}
