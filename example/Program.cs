using System;
using System.Runtime.InteropServices;
using CSDemoLibrary;

// plays the native caller of MyClass
public static class Program
{
    // kept so that it is not collected while native code holds it
    static NativeCallback handler;

    [DllImport("callback")]
    static extern IntPtr set_handler(NativeCallback handler);

    public static Int32 CallbackPointer(NativeCallback callback)
    {
        handler = callback;
        return (Int32)set_handler(callback);
    }

    public static void Main(string[] args)
    {
        NativeCallback print = (i, s) => Console.WriteLine(i + " " + s);
        Int32 result = new MyClass().Process(Int32.Parse(args[0]), CallbackPointer(print), Int32.Parse(args[1]), args[2]);
        Console.WriteLine("Result: " + result);
    }
}
