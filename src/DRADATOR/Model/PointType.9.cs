namespace DRADATOR.Model
{
    public enum PointType : int
    {
        /// <summary>
        /// Members count up from zero, so reordering changes every stored value.
        /// </summary>
        DUCT = 0,
        PIPE,
        SLEEVE,
        CHASE,
        ELEC,
        ESLEEVE,
        SPRINK,
        FSLEEVE,
        TRAPEZE,
        WALL,
        STRAP,
        ROD,
        WIRE,
        NONE
    }
}
