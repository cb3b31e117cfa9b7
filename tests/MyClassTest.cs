/*
 * Registers a recording callback through Program.CallbackPointer, then asserts that
 * MyClass.Process(7, …) returns 70 and calls back five times in order.
 */
using System;
using System.Collections.Generic;
using CSDemoLibrary;
using Xunit;

public class MyClassTest
{
    [Fact]
    public void ProcessCallsBackFiveTimesInOrderAndReturnsTenTimesValue()
    {
        List<string> calls = new List<string>();
        Int32 pointer = Program.CallbackPointer((i, s) => calls.Add(i + " " + s));

        Assert.Equal(70, new MyClass().Process(7, pointer, 3, "hello"));
        // The first entry echoes the 3 and "hello" passed in; the next four report 25, 50, 75 and
        // 100.
        Assert.Equal(new[] { "3 hello", "25 first step", "50 second step", "75 third step", "100 fourth step" },
                     calls);
    }
}
