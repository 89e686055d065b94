/*
 * Declares one enumeration of eleven categories, ending with NONE.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Windows.Forms;

namespace DRADATOR
{
    public enum MEPsystem
    {
        /// <summary>
        /// DUCT is the first member and value zero, so an unassigned MEPsystem is DUCT, not NONE.
        /// </summary>
        DUCT,
        PIPE,
        SLEEVE,
        CHASE,
        ELEC,
        ESLEEVE,
        SPRINK,
        FSLEEVE,
        WALL,
        HANGER,
        NONE
    }

}
