using System;
using System.Runtime.InteropServices;

namespace DRADATOR.ADLM.Interop
{
    /// <summary>
    /// The entries of the ADLM licensing library that Licensing calls (a native library; here its stand-in, stubs/Native/adlmapi.c).
    /// </summary>
    internal static unsafe class adlmapi
    {
        private const string Library = "adlmapi.dll";

        /// <summary>Starts the API with a licence method; writes the API handle.</summary>
        [DllImport(Library)] public static extern adlmSTATUS matocetnysrpatdne(void** handle, adlmLICENSE_METHOD method);

        /// <summary>Asks for a licence; writes the licence handle.</summary>
        [DllImport(Library)] public static extern adlmSTATUS iclmbavddenantethacourt(int handle, void** license);

        /// <summary>0 while the licence is valid.</summary>
        [DllImport(Library)] public static extern int oslllicovtelheckwsanys(int license);

        [DllImport(Library)] public static extern void osthlikimsitittumsirtefne(adlmSTRING* text);

        [DllImport(Library)] public static extern adlmSTATUS ydlllicyndidonete(int license);

        [DllImport(Library)] public static extern adlmSTATUS ofllligitserhachout(int license);

        [DllImport(Library)] public static extern adlmSTATUS jkndsandrenlose(int handle);

        [DllImport(Library)] public static extern void euwmvmkwkkqozxafwpje();

        [DllImport(Library)] public static extern void ecknslaysep();
    }

    public enum adlmSTATUS
    {
        ADLM_OK = 0,
        ADLM_WAIT,
        ADLM_LAUNCH_LAST_EXE,
        ADLM_INTERNAL_ERROR,
        ADLM_INVALID_SERIAL_NUM,
        ADLM_ALL_LICENSES_BORROWED,
        ADLM_MVP_OPENMP_WITH_MULTIPLE_APPDOMAINS,
    }

    public enum adlmLICENSE_METHOD
    {
        adlmLICENSE_METHOD_STANDALONE,
        adlmLICENSE_METHOD_NETWORK,
        adlmLICENSE_METHOD_MSSA,
    }

    public enum adlmLICENSETYPE
    {
        adlmLICENSETYPE_NOT_APPLICABLE,
        adlmLICENSETYPE_Evaluation,
        adlmLICENSETYPE_COMMERCIAL,
        adlmLICENSETYPE_EDUCATIONAL,
        adlmLICENSETYPE_STUDENT,
        adlmLICENSETYPE_NOT_FOR_RESALE,
        adlmLICENSETYPE_TRIAL,
    }

    /// <summary>The licence's information as the library fills it (its strings lie at offsets 32, 40 and 48).</summary>
    [StructLayout(LayoutKind.Explicit, Size = 56)]
    public struct adlmLICENSEINFO
    {
        [FieldOffset(0)] public adlmLICENSETYPE eLicenseType;
    }

    /// <summary>A string the library allocates and frees.</summary>
    public struct adlmSTRING
    {
        public IntPtr text;
    }

    /// <summary>
    /// The Windows and C runtime calls Licensing makes to find its module's folder.
    /// </summary>
    internal static unsafe class NativeMethods
    {
        [DllImport("kernel32.dll", CharSet = CharSet.Unicode)] public static extern uint GetModuleFileNameW(IntPtr module, char* fileName, int size);

        [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)] public static extern char* wcsrchr(char* text, char character);

        public static IntPtr GetCurrentModule() => Marshal.GetHINSTANCE(typeof(NativeMethods).Module);
    }
}
