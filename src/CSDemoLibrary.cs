/*
 * Wraps a native function pointer, passed in as a 32-bit integer, in a managed delegate and calls
 * it five times with a value and message, sleeping one second between calls. Process then returns
 * a value computed from its first argument, so the caller stays blocked about four seconds.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace CSDemoLibrary
{
    // delegate definition
    public delegate void NativeCallback(Int32 intParam, [MarshalAs(UnmanagedType.LPWStr)] string strParam);

    // a simple COM-visible class
    [Guid("3A65D04A-3F2F-4CB3-B65A-8D402B8C64CE")]
    [ComVisible(true)]
    public class MyClass
    {
        //--------------------------------------------------------------
        public Int32 Process(Int32 intValue,
                             Int32 callbackPointer,
                             Int32 intParam,
                             string strParam)
        {
            // Casting through UInt32 zero-extends the value, so -1 becomes 0xFFFFFFFF rather than
            // a sign-extended address.
            IntPtr pointer = unchecked((IntPtr)(UInt32)callbackPointer);

            // Each call passes strParam to native code as a wide-character string, as
            // NativeCallback's marshalling attribute declares.
            NativeCallback nc =
                (NativeCallback)Marshal.GetDelegateForFunctionPointer(
                    pointer,
                    typeof(NativeCallback));

            // first call
            nc(intParam, strParam);
            Thread.Sleep(1000);

            // second call
            nc(25, "first step");
            Thread.Sleep(1000);

            // third call
            nc(50, "second step");

            Thread.Sleep(1000);

            // fourth call
            nc(75, "third step");

            Thread.Sleep(1000);

            // last call
            nc(100, "fourth step");

            // For example, an intValue of 7 returns 70.
            return intValue * 10;
        }
    }
}
