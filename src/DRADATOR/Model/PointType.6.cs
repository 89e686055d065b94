/*
 * Defines an enum listing the kinds a point can take, including NONE.
 */
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;
using System.Security;

namespace DRADATOR.Model
{
    #region PointType
    /// <summary>
    /// DUCT is zero, so default(PointType) and unset fields are DUCT, not NONE.
    /// </summary>
    public enum PointType { DUCT, PIPE, SLEEVE, CHASE, ELEC, ESLEEVE, SPRINK, FSLEEVE, TRAPEZE, WALL, STRAP, ROD, WIRE, NONE };
    #endregion
}
