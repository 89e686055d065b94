namespace DRADATOR.ADLM.Interop
{
    /// <summary>
    /// This enum defines the license carrying method being used.
    /// STANDALONE_LICENSE - license is node locked
    /// NETWORK_LICENSE - license is a floating network license.
    /// </summary>
    public enum LicenseMode
    {
        STANDALONE_LICENSE = 42,
		NETWORK_LICENSE = 25,
        MSSA_LICENSE = 59,
		GLUE_LICENSE = 195,
		USER_LICENSE = 200,
        UNKOWN_LICENSE = 0          
    } ;

    /// <summary>
    /// This enum is used to identify the license type received from the licensing server
    /// </summary>
    public enum LicenseType
    {
        Error = -1,
        Unknown = 0,
        NotApplicable = 1,
        Trial = 2,
        Commercial = 3,
        Educational = 4,
        NotForResale = 5,
        Student = 6
    } ;
}
