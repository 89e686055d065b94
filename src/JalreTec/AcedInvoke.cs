#pragma warning disable 1591

using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Security;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

namespace JalreTec
{

    /// <summary>
    /// Small but very handy class to call the non-public
    /// Lisp function
    /// </summary>

    public class AcedInvoke
    {
        // Code return as result by acedInvoke
        private const short AcdsLisp = 5005;
        private const short AcdsRtOk = 5100;
        private const short AcdsRtError = 5000;
        private const short AcdsRtReal = 5001;
        private const short AcdsRt3dPoint = 5009;
        private const short AcdsRtEname = 5006;
        private const short AcdsRtInt = 5010;
        private const short AcdsRtShort = 5003;
        private const short AcdsRt2DPoint = 5002;

        private static Hashtable hashCode;               // To find data code from object type

        // Invoke Lisp on AutoCAD command line
        [SuppressUnmanagedCodeSecurity]
        [DllImport("accore.dll", CallingConvention = CallingConvention.Cdecl)]
        private extern static int acedInvoke(IntPtr p0, out IntPtr p1);

        static AcedInvoke()
        {
            hashCode = new Hashtable();

            // put all the keys and values in a hash table
            hashCode.Add(typeof(string), AcdsLisp);
            hashCode.Add(typeof(double), AcdsRtReal);
            hashCode.Add(typeof(Point3d), AcdsRt3dPoint);
            hashCode.Add(typeof(ObjectId), AcdsRtEname);
            hashCode.Add(typeof(int), AcdsRtInt);
            hashCode.Add(typeof(short), AcdsRtShort);
            hashCode.Add(typeof(Point2d), AcdsRt2DPoint);
        }

        #region acedInvoke utility fumctions
        // Get data code from data when passing parameters to acedInvoke
        private static TypedValue objToTypedValue(Object obj)
        {
            Type type = obj.GetType();

            if (!hashCode.Contains(type))
            {
                throw new System.Exception(
                     "Non supported parameter type for acedInvoke!");
            }

            return new TypedValue(
                (int)(short)hashCode[type], obj);
        }

        // Invoke Lisp with ResultBuffer
        public static ResultBuffer InvokeLisp(ResultBuffer args, ref int stat)
        {
            IntPtr result = IntPtr.Zero;

            stat = acedInvoke(args.UnmanagedObject, out result);

            if (stat == AcdsRtOk)
            {
                if (result != System.IntPtr.Zero)
                {
                    return (ResultBuffer)DisposableWrapper.Create(
                        typeof(ResultBuffer), result, true);
                }
            }
            return null;
        }
        #endregion

        // Invoke Lisp with params
        public static ResultBuffer InvokeLisp(params Object[] args)
        {
            using (ResultBuffer resBuf = new ResultBuffer())
            {
                int stat = 0;
                // Put all the parameters to a result buffer
                foreach (Object obj in args) {
                    resBuf.Add(objToTypedValue(obj));
                }

                ResultBuffer retResBuf = InvokeLisp(resBuf, ref stat);

                return retResBuf;
            }
        }
    }
}
