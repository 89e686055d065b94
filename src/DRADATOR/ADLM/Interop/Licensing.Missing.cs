using System;
using System.Runtime.InteropServices;

namespace DRADATOR.ADLM.Interop
{
    public unsafe partial class Licensing
    {
        /// <summary>Starts the API for a node-locked licence (initLicenseStandalone, and when all network licences are borrowed).</summary>
        protected adlmSTATUS initializeAdlmAPIOpen()
        {
            m_pAdlmHandle = (void**)Marshal.AllocHGlobal(sizeof(IntPtr));
            adlmSTATUS status = adlmapi.matocetnysrpatdne(m_pAdlmHandle, adlmLICENSE_METHOD.adlmLICENSE_METHOD_STANDALONE);
            LastError = (int)status;
            if (status != adlmSTATUS.ADLM_OK)
            {
                Marshal.FreeHGlobal((IntPtr)m_pAdlmHandle);
                m_pAdlmHandle = null;
            }
            return status;
        }

        /// <summary>The started API is ready for this window's licence request.</summary>
        protected adlmSTATUS configureAdlm(ValueType hwnd)
        {
            return m_pAdlmHandle != null ? adlmSTATUS.ADLM_OK : adlmSTATUS.ADLM_WAIT;
        }

        /// <summary>The serial number's check belongs to the licensing library and is not in the code: no number passes.</summary>
        private bool validateNumber(int prefix, int serial)
        {
            return false;
        }
    }
}
