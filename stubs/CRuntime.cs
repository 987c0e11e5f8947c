// Stand-in for the C runtime and the Windows calls that the C++/CLI program linked against
// (srand, rand, time, powl, sin, Sleep, operator new and delete, memmove, strlen). Each member
// does the work of the function it replaces, written from what its callers need.
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    static uint randomSeed = 1;

    /// <summary>
    /// srand: seeds the generator that rand steps.
    /// </summary>
    internal static void srand(uint seed)
    {
        randomSeed = seed;
    }

    /// <summary>
    /// rand: a linear congruential generator giving 0 to 32767.
    /// </summary>
    internal static int rand()
    {
        randomSeed = unchecked(randomSeed * 214013u + 2531011u);
        return (int)((randomSeed >> 16) & 0x7fff);
    }

    /// <summary>
    /// time: seconds since 1 January 1970, UTC. The argument is the null pointer that callers pass.
    /// </summary>
    internal static long time(int timer)
    {
        return DateTimeOffset.UtcNow.ToUnixTimeSeconds();
    }

    internal static double powl(double x, double y) => Math.Pow(x, y);

    internal static double sin(double x) => Math.Sin(x);

    /// <summary>
    /// Sleep: pauses the calling thread for the given milliseconds.
    /// </summary>
    internal static void Sleep(uint milliseconds)
    {
        System.Threading.Thread.Sleep((int)milliseconds);
    }

    /// <summary>
    /// operator new: native bytes that stay where they are until delete releases them.
    /// </summary>
    internal static unsafe void* @new(uint size)
    {
        return (void*)Marshal.AllocHGlobal((IntPtr)(size == 0 ? 1 : size));
    }

    /// <summary>
    /// operator delete: releases what @new allocated; a null pointer is ignored.
    /// </summary>
    internal static unsafe void delete(void* ptr)
    {
        if (ptr != null)
        {
            Marshal.FreeHGlobal((IntPtr)ptr);
        }
    }

    /// <summary>
    /// The debug-heap operator new: the tag, file and line only name the caller.
    /// </summary>
    internal static unsafe void* @new(uint size, std._DebugHeapTag_t* tag, sbyte* file, int line)
    {
        return @new(size);
    }

    /// <summary>
    /// memmove: copies count bytes, correct when the ranges overlap.
    /// </summary>
    internal static unsafe void* memmove(void* destination, void* source, uint count)
    {
        Buffer.MemoryCopy(source, destination, count, count);
        return destination;
    }

    /// <summary>
    /// strlen: the bytes before the terminating zero.
    /// </summary>
    internal static unsafe uint strlen(sbyte* text)
    {
        uint length = 0;
        while (text[length] != 0)
        {
            length++;
        }
        return length;
    }
}
