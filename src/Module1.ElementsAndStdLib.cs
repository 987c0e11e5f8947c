/*
 * Builds fixed eight-int dot and dash sequences for single symbols, where 1 is a dot, 3 a dash and
 * the first 0 ends the sequence. It also holds small helpers that work on std structures by raw
 * pointer at fixed byte offsets: placement new and delete, character-trait moves and compares, a
 * lazily assigned locale id, error_code construction, and ios_base state, flag and width
 * accessors. GetLengthTIGs allocates a buffer and fills it from the symbol alone. The other
 * helpers read or write only the object they are given, plus a few static fields. The SA_ fields
 * take enum members, bii and big take positive infinity, and _Id_cnt counts locale ids under a
 * lock. Order matters in two places: gjo must run before gjp, and an error_code or locale must be
 * constructed before it is read.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Fills a fresh 32-byte buffer of eight ints with the element sequence for one symbol: 1 marks
    /// a dot, 3 a dash, and 0 ends the sequence. The caller receives the buffer and is responsible
    /// for it. If the symbol matches no branch, the buffer is returned exactly as @new produced it,
    /// so its contents are only defined for the symbols listed here.
    /// </summary>
    internal static unsafe int* GetLengthTIGs(ConvertChar* self, string symbol, [MarshalAs(UnmanagedType.U1)] bool shortZero)
    {
        // The buffer has eight 4-byte slots. Each case writes slot 0 through *codes and slot k at
        // byte offset 4*k, so offset 28 is the eighth and last slot. A reader stops at the first
        // 0; for "2" it sees 1,1,3,3,3 and then the 0 at offset 20.
        int* codes = (int*)@new(32);
        // The digit 0 has two encodings, chosen by shortZero. When it is false, 0 becomes five 3s
        // (five dashes); when it is true, the next case writes a single 3. The two conditions
        // exclude each other, so exactly one of them runs for "0".
        if (!shortZero && symbol == "0")
        {
            *codes = 3;
            *(int*)unchecked((nint)codes + checked((nint)4)) = 3;
            *(int*)unchecked((nint)codes + checked((nint)8)) = 3;
            *(int*)unchecked((nint)codes + checked((nint)12)) = 3;
            *(int*)unchecked((nint)codes + checked((nint)16)) = 3;
            *(int*)unchecked((nint)codes + checked((nint)20)) = 0;
            *(int*)((int*)unchecked((nint)codes + checked((nint)24))) = 0;
            *(int*)unchecked((nint)codes + checked((nint)28)) = 0;
        }
        // The short form of 0 is one dash followed by zeros. This is the same buffer the case for
        // T and its Cyrillic partner produce further down.
        if (shortZero && symbol == "0")
        {
            *codes = 3;
            *(int*)unchecked((nint)codes + checked((nint)4)) = 0;
            *(int*)unchecked((nint)codes + checked((nint)8)) = 0;
            *(int*)unchecked((nint)codes + checked((nint)12)) = 0;
            *(int*)unchecked((nint)codes + checked((nint)16)) = 0;
            *(int*)unchecked((nint)codes + checked((nint)20)) = 0;
            *(int*)((int*)unchecked((nint)codes + checked((nint)24))) = 0;
            *(int*)unchecked((nint)codes + checked((nint)28)) = 0;
        }
        // Digits 1 to 5 start with n dots and fill the rest of five slots with dashes, so "1" is
        // 1,3,3,3,3. Every digit uses all five slots before its terminating 0 at offset 20.
        if (symbol == "1")
        {
            *codes = 1;
            *(int*)unchecked((nint)codes + checked((nint)4)) = 3;
            *(int*)unchecked((nint)codes + checked((nint)8)) = 3;
            *(int*)unchecked((nint)codes + checked((nint)12)) = 3;
            *(int*)unchecked((nint)codes + checked((nint)16)) = 3;
            *(int*)unchecked((nint)codes + checked((nint)20)) = 0;
            *(int*)((int*)unchecked((nint)codes + checked((nint)24))) = 0;
            *(int*)unchecked((nint)codes + checked((nint)28)) = 0;
        }
        // For "2", two dots come before three dashes: 1,1,3,3,3.
        if (symbol == "2")
        {
            *codes = 1;
            *(int*)unchecked((nint)codes + checked((nint)4)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)8)) = 3;
            *(int*)unchecked((nint)codes + checked((nint)12)) = 3;
            *(int*)unchecked((nint)codes + checked((nint)16)) = 3;
            *(int*)unchecked((nint)codes + checked((nint)20)) = 0;
            *(int*)((int*)unchecked((nint)codes + checked((nint)24))) = 0;
            *(int*)unchecked((nint)codes + checked((nint)28)) = 0;
        }
        // For "3", the count of leading dots grows to three: 1,1,1,3,3.
        if (symbol == "3")
        {
            *codes = 1;
            *(int*)unchecked((nint)codes + checked((nint)4)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)8)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)12)) = 3;
            *(int*)unchecked((nint)codes + checked((nint)16)) = 3;
            *(int*)unchecked((nint)codes + checked((nint)20)) = 0;
            *(int*)((int*)unchecked((nint)codes + checked((nint)24))) = 0;
            *(int*)unchecked((nint)codes + checked((nint)28)) = 0;
        }
        // For "4", the sequence is four dots and one dash: 1,1,1,1,3.
        if (symbol == "4")
        {
            *codes = 1;
            *(int*)unchecked((nint)codes + checked((nint)4)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)8)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)12)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)16)) = 3;
            *(int*)unchecked((nint)codes + checked((nint)20)) = 0;
            *(int*)((int*)unchecked((nint)codes + checked((nint)24))) = 0;
            *(int*)unchecked((nint)codes + checked((nint)28)) = 0;
        }
        // "5" has no dash at all; all five slots hold 1.
        if (symbol == "5")
        {
            *codes = 1;
            *(int*)unchecked((nint)codes + checked((nint)4)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)8)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)12)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)16)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)20)) = 0;
            *(int*)((int*)unchecked((nint)codes + checked((nint)24))) = 0;
            *(int*)unchecked((nint)codes + checked((nint)28)) = 0;
        }
        // Digits 6 to 9 reverse the pattern: n minus 5 dashes, then dots. So "6" is 3,1,1,1,1.
        if (symbol == "6")
        {
            *codes = 3;
            *(int*)unchecked((nint)codes + checked((nint)4)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)8)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)12)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)16)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)20)) = 0;
            *(int*)((int*)unchecked((nint)codes + checked((nint)24))) = 0;
            *(int*)unchecked((nint)codes + checked((nint)28)) = 0;
        }
        // For "7", two dashes come first (7 minus 5 = 2), then three dots: 3,3,1,1,1.
        if (symbol == "7")
        {
            *codes = 3;
            *(int*)unchecked((nint)codes + checked((nint)4)) = 3;
            *(int*)unchecked((nint)codes + checked((nint)8)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)12)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)16)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)20)) = 0;
            *(int*)((int*)unchecked((nint)codes + checked((nint)24))) = 0;
            *(int*)unchecked((nint)codes + checked((nint)28)) = 0;
        }
        // For "8", three dashes come before two dots: 3,3,3,1,1.
        if (symbol == "8")
        {
            *codes = 3;
            *(int*)unchecked((nint)codes + checked((nint)4)) = 3;
            *(int*)unchecked((nint)codes + checked((nint)8)) = 3;
            *(int*)unchecked((nint)codes + checked((nint)12)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)16)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)20)) = 0;
            *(int*)((int*)unchecked((nint)codes + checked((nint)24))) = 0;
            *(int*)unchecked((nint)codes + checked((nint)28)) = 0;
        }
        // "9" is four dashes and a final dot: 3,3,3,3,1. With the long 0 above, the digits cover
        // every mix of five elements that starts with dots and then dashes, or dashes and then
        // dots.
        if (symbol == "9")
        {
            *codes = 3;
            *(int*)unchecked((nint)codes + checked((nint)4)) = 3;
            *(int*)unchecked((nint)codes + checked((nint)8)) = 3;
            *(int*)unchecked((nint)codes + checked((nint)12)) = 3;
            *(int*)unchecked((nint)codes + checked((nint)16)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)20)) = 0;
            *(int*)((int*)unchecked((nint)codes + checked((nint)24))) = 0;
            *(int*)unchecked((nint)codes + checked((nint)28)) = 0;
        }
        // Letters match in both cases by listing each case explicitly. A Cyrillic letter shares
        // its case with a Latin letter, so "е", "Е", "e" and "E" all produce the single dot 1 and
        // then zeros.
        if (symbol == "е" || symbol == "Е" || symbol == "e" || symbol == "E")
        {
            *codes = 1;
            *(int*)unchecked((nint)codes + checked((nint)4)) = 0;
            *(int*)unchecked((nint)codes + checked((nint)8)) = 0;
            *(int*)unchecked((nint)codes + checked((nint)12)) = 0;
            *(int*)unchecked((nint)codes + checked((nint)16)) = 0;
            *(int*)unchecked((nint)codes + checked((nint)20)) = 0;
            *(int*)((int*)unchecked((nint)codes + checked((nint)24))) = 0;
            *(int*)unchecked((nint)codes + checked((nint)28)) = 0;
        }
        // T is the one-dash counterpart of E: slot 0 holds 3 and slot 1 already holds the
        // terminating 0.
        if (symbol == "т" || symbol == "Т" || symbol == "t" || symbol == "T")
        {
            *codes = 3;
            *(int*)unchecked((nint)codes + checked((nint)4)) = 0;
            *(int*)unchecked((nint)codes + checked((nint)8)) = 0;
            *(int*)unchecked((nint)codes + checked((nint)12)) = 0;
            *(int*)unchecked((nint)codes + checked((nint)16)) = 0;
            *(int*)unchecked((nint)codes + checked((nint)20)) = 0;
            *(int*)((int*)unchecked((nint)codes + checked((nint)24))) = 0;
            *(int*)unchecked((nint)codes + checked((nint)28)) = 0;
        }
        if (symbol == "и" || symbol == "И" || symbol == "i" || symbol == "I")
        {
            *codes = 1;
            *(int*)unchecked((nint)codes + checked((nint)4)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)8)) = 0;
            *(int*)unchecked((nint)codes + checked((nint)12)) = 0;
            *(int*)unchecked((nint)codes + checked((nint)16)) = 0;
            *(int*)unchecked((nint)codes + checked((nint)20)) = 0;
            *(int*)((int*)unchecked((nint)codes + checked((nint)24))) = 0;
            *(int*)unchecked((nint)codes + checked((nint)28)) = 0;
        }
        // A is a dot then a dash (1,3). N, next, is its reverse (3,1).
        if (symbol == "а" || symbol == "А" || symbol == "a" || symbol == "A")
        {
            *codes = 1;
            *(int*)unchecked((nint)codes + checked((nint)4)) = 3;
            *(int*)unchecked((nint)codes + checked((nint)8)) = 0;
            *(int*)unchecked((nint)codes + checked((nint)12)) = 0;
            *(int*)unchecked((nint)codes + checked((nint)16)) = 0;
            *(int*)unchecked((nint)codes + checked((nint)20)) = 0;
            *(int*)((int*)unchecked((nint)codes + checked((nint)24))) = 0;
            *(int*)unchecked((nint)codes + checked((nint)28)) = 0;
        }
        // N is a dash then a dot. The sequence ends at offset 8, like the other two-element
        // letters.
        if (symbol == "н" || symbol == "Н" || symbol == "n" || symbol == "N")
        {
            *codes = 3;
            *(int*)unchecked((nint)codes + checked((nint)4)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)8)) = 0;
            *(int*)unchecked((nint)codes + checked((nint)12)) = 0;
            *(int*)unchecked((nint)codes + checked((nint)16)) = 0;
            *(int*)unchecked((nint)codes + checked((nint)20)) = 0;
            *(int*)((int*)unchecked((nint)codes + checked((nint)24))) = 0;
            *(int*)unchecked((nint)codes + checked((nint)28)) = 0;
        }
        // M is two dashes, 3,3, the last of the two-element letters.
        if (symbol == "м" || symbol == "М" || symbol == "m" || symbol == "M")
        {
            *codes = 3;
            *(int*)unchecked((nint)codes + checked((nint)4)) = 3;
            *(int*)unchecked((nint)codes + checked((nint)8)) = 0;
            *(int*)unchecked((nint)codes + checked((nint)12)) = 0;
            *(int*)unchecked((nint)codes + checked((nint)16)) = 0;
            *(int*)unchecked((nint)codes + checked((nint)20)) = 0;
            *(int*)((int*)unchecked((nint)codes + checked((nint)24))) = 0;
            *(int*)unchecked((nint)codes + checked((nint)28)) = 0;
        }
        // Three-element letters start here. S is three dots, 1,1,1, so its terminating 0 sits at
        // offset 12.
        if (symbol == "с" || symbol == "С" || symbol == "s" || symbol == "S")
        {
            *codes = 1;
            *(int*)unchecked((nint)codes + checked((nint)4)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)8)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)12)) = 0;
            *(int*)unchecked((nint)codes + checked((nint)16)) = 0;
            *(int*)unchecked((nint)codes + checked((nint)20)) = 0;
            *(int*)((int*)unchecked((nint)codes + checked((nint)24))) = 0;
        }
        // U is two dots and a dash, 1,1,3.
        if (symbol == "у" || symbol == "У" || symbol == "u" || symbol == "U")
        {
            *codes = 1;
            *(int*)unchecked((nint)codes + checked((nint)4)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)8)) = 3;
            *(int*)unchecked((nint)codes + checked((nint)12)) = 0;
            *(int*)unchecked((nint)codes + checked((nint)16)) = 0;
            *(int*)unchecked((nint)codes + checked((nint)20)) = 0;
            *(int*)((int*)unchecked((nint)codes + checked((nint)24))) = 0;
        }
        // R is 1,3,1: dot, dash, dot.
        if (symbol == "р" || symbol == "Р" || symbol == "r" || symbol == "R")
        {
            *codes = 1;
            *(int*)unchecked((nint)codes + checked((nint)4)) = 3;
            *(int*)unchecked((nint)codes + checked((nint)8)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)12)) = 0;
            *(int*)unchecked((nint)codes + checked((nint)16)) = 0;
            *(int*)unchecked((nint)codes + checked((nint)20)) = 0;
            *(int*)((int*)unchecked((nint)codes + checked((nint)24))) = 0;
        }
        // Cyrillic в pairs with Latin W here; both produce 1,3,3.
        if (symbol == "в" || symbol == "В" || symbol == "w" || symbol == "W")
        {
            *codes = 1;
            *(int*)unchecked((nint)codes + checked((nint)4)) = 3;
            *(int*)unchecked((nint)codes + checked((nint)8)) = 3;
            *(int*)unchecked((nint)codes + checked((nint)12)) = 0;
            *(int*)unchecked((nint)codes + checked((nint)16)) = 0;
            *(int*)unchecked((nint)codes + checked((nint)20)) = 0;
            *(int*)((int*)unchecked((nint)codes + checked((nint)24))) = 0;
        }
        // D is 3,1,1, the reverse of U's dots-then-dash layout.
        if (symbol == "д" || symbol == "Д" || symbol == "d" || symbol == "D")
        {
            *codes = 3;
            *(int*)unchecked((nint)codes + checked((nint)4)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)8)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)12)) = 0;
            *(int*)unchecked((nint)codes + checked((nint)16)) = 0;
            *(int*)unchecked((nint)codes + checked((nint)20)) = 0;
            *(int*)((int*)unchecked((nint)codes + checked((nint)24))) = 0;
        }
        // K is 3,1,3: dash, dot, dash.
        if (symbol == "к" || symbol == "К" || symbol == "k" || symbol == "K")
        {
            *codes = 3;
            *(int*)unchecked((nint)codes + checked((nint)4)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)8)) = 3;
            *(int*)unchecked((nint)codes + checked((nint)12)) = 0;
            *(int*)unchecked((nint)codes + checked((nint)16)) = 0;
            *(int*)unchecked((nint)codes + checked((nint)20)) = 0;
            *(int*)((int*)unchecked((nint)codes + checked((nint)24))) = 0;
        }
        // G is 3,3,1, two dashes followed by one dot.
        if (symbol == "г" || symbol == "Г" || symbol == "g" || symbol == "G")
        {
            *codes = 3;
            *(int*)unchecked((nint)codes + checked((nint)4)) = 3;
            *(int*)unchecked((nint)codes + checked((nint)8)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)12)) = 0;
            *(int*)unchecked((nint)codes + checked((nint)16)) = 0;
            *(int*)unchecked((nint)codes + checked((nint)20)) = 0;
            *(int*)((int*)unchecked((nint)codes + checked((nint)24))) = 0;
        }
        // O is three dashes, 3,3,3, the all-dash three-element case.
        if (symbol == "о" || symbol == "О" || symbol == "o" || symbol == "O")
        {
            *codes = 3;
            *(int*)unchecked((nint)codes + checked((nint)4)) = 3;
            *(int*)unchecked((nint)codes + checked((nint)8)) = 3;
            *(int*)unchecked((nint)codes + checked((nint)12)) = 0;
            *(int*)unchecked((nint)codes + checked((nint)16)) = 0;
            *(int*)unchecked((nint)codes + checked((nint)20)) = 0;
            *(int*)((int*)unchecked((nint)codes + checked((nint)24))) = 0;
        }
        // Four-element letters start here; their terminating 0 moves to offset 16. H is four dots,
        // 1,1,1,1.
        if (symbol == "Х" || symbol == "х" || symbol == "h" || symbol == "H")
        {
            *codes = 1;
            *(int*)unchecked((nint)codes + checked((nint)4)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)8)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)12)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)16)) = 0;
            *(int*)unchecked((nint)codes + checked((nint)20)) = 0;
            *(int*)((int*)unchecked((nint)codes + checked((nint)24))) = 0;
        }
        // Cyrillic Ж pairs with Latin V; both give 1,1,1,3.
        if (symbol == "Ж" || symbol == "ж" || symbol == "v" || symbol == "V")
        {
            *codes = 1;
            *(int*)unchecked((nint)codes + checked((nint)4)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)8)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)12)) = 3;
            *(int*)unchecked((nint)codes + checked((nint)16)) = 0;
            *(int*)unchecked((nint)codes + checked((nint)20)) = 0;
            *(int*)((int*)unchecked((nint)codes + checked((nint)24))) = 0;
        }
        // F is 1,1,3,1: two dots, a dash, a dot.
        if (symbol == "Ф" || symbol == "ф" || symbol == "f" || symbol == "F")
        {
            *codes = 1;
            *(int*)unchecked((nint)codes + checked((nint)4)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)8)) = 3;
            *(int*)unchecked((nint)codes + checked((nint)12)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)16)) = 0;
            *(int*)unchecked((nint)codes + checked((nint)20)) = 0;
            *(int*)((int*)unchecked((nint)codes + checked((nint)24))) = 0;
        }
        // Ю, Я, Ч, Ш, Э and Ъ have no Latin letter in their conditions, so only their two Cyrillic
        // cases select them. Ю gives 1,1,3,3.
        if (symbol == "Ю" || symbol == "ю")
        {
            *codes = 1;
            *(int*)unchecked((nint)codes + checked((nint)4)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)8)) = 3;
            *(int*)unchecked((nint)codes + checked((nint)12)) = 3;
            *(int*)unchecked((nint)codes + checked((nint)16)) = 0;
            *(int*)unchecked((nint)codes + checked((nint)20)) = 0;
            *(int*)((int*)unchecked((nint)codes + checked((nint)24))) = 0;
        }
        // L is 1,3,1,1, a dot, a dash and then two dots.
        if (symbol == "Л" || symbol == "л" || symbol == "l" || symbol == "L")
        {
            *codes = 1;
            *(int*)unchecked((nint)codes + checked((nint)4)) = 3;
            *(int*)unchecked((nint)codes + checked((nint)8)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)12)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)16)) = 0;
            *(int*)unchecked((nint)codes + checked((nint)20)) = 0;
            *(int*)((int*)unchecked((nint)codes + checked((nint)24))) = 0;
        }
        // Я gives 1,3,1,3, alternating dot and dash.
        if (symbol == "Я" || symbol == "я")
        {
            *codes = 1;
            *(int*)unchecked((nint)codes + checked((nint)4)) = 3;
            *(int*)unchecked((nint)codes + checked((nint)8)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)12)) = 3;
            *(int*)unchecked((nint)codes + checked((nint)16)) = 0;
            *(int*)unchecked((nint)codes + checked((nint)20)) = 0;
            *(int*)((int*)unchecked((nint)codes + checked((nint)24))) = 0;
        }
        // P is 1,3,3,1: dots at both ends, dashes in between.
        if (symbol == "П" || symbol == "п" || symbol == "p" || symbol == "P")
        {
            *codes = 1;
            *(int*)unchecked((nint)codes + checked((nint)4)) = 3;
            *(int*)unchecked((nint)codes + checked((nint)8)) = 3;
            *(int*)unchecked((nint)codes + checked((nint)12)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)16)) = 0;
            *(int*)unchecked((nint)codes + checked((nint)20)) = 0;
            *(int*)((int*)unchecked((nint)codes + checked((nint)24))) = 0;
        }
        // J is a dot followed by three dashes, 1,3,3,3.
        if (symbol == "Й" || symbol == "й" || symbol == "j" || symbol == "J")
        {
            *codes = 1;
            *(int*)unchecked((nint)codes + checked((nint)4)) = 3;
            *(int*)unchecked((nint)codes + checked((nint)8)) = 3;
            *(int*)unchecked((nint)codes + checked((nint)12)) = 3;
            *(int*)unchecked((nint)codes + checked((nint)16)) = 0;
            *(int*)unchecked((nint)codes + checked((nint)20)) = 0;
            *(int*)((int*)unchecked((nint)codes + checked((nint)24))) = 0;
        }
        // B is the reverse of J's shape: a dash then three dots, 3,1,1,1.
        if (symbol == "Б" || symbol == "б" || symbol == "b" || symbol == "B")
        {
            *codes = 3;
            *(int*)unchecked((nint)codes + checked((nint)4)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)8)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)12)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)16)) = 0;
            *(int*)unchecked((nint)codes + checked((nint)20)) = 0;
            *(int*)((int*)unchecked((nint)codes + checked((nint)24))) = 0;
        }
        // Cyrillic Ь pairs with Latin X; both give 3,1,1,3.
        if (symbol == "Ь" || symbol == "ь" || symbol == "x" || symbol == "X")
        {
            *codes = 3;
            *(int*)unchecked((nint)codes + checked((nint)4)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)8)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)12)) = 3;
            *(int*)unchecked((nint)codes + checked((nint)16)) = 0;
            *(int*)unchecked((nint)codes + checked((nint)20)) = 0;
            *(int*)((int*)unchecked((nint)codes + checked((nint)24))) = 0;
        }
        // C is 3,1,3,1, alternating and starting with a dash.
        if (symbol == "Ц" || symbol == "ц" || symbol == "c" || symbol == "C")
        {
            *codes = 3;
            *(int*)unchecked((nint)codes + checked((nint)4)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)8)) = 3;
            *(int*)unchecked((nint)codes + checked((nint)12)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)16)) = 0;
            *(int*)unchecked((nint)codes + checked((nint)20)) = 0;
            *(int*)((int*)unchecked((nint)codes + checked((nint)24))) = 0;
        }
        // Cyrillic Ы pairs with Latin Y; both give 3,1,3,3.
        if (symbol == "Ы" || symbol == "ы" || symbol == "y" || symbol == "Y")
        {
            *codes = 3;
            *(int*)unchecked((nint)codes + checked((nint)4)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)8)) = 3;
            *(int*)unchecked((nint)codes + checked((nint)12)) = 3;
            *(int*)unchecked((nint)codes + checked((nint)16)) = 0;
            *(int*)unchecked((nint)codes + checked((nint)20)) = 0;
            *(int*)((int*)unchecked((nint)codes + checked((nint)24))) = 0;
        }
        // Z is 3,3,1,1: two dashes, then two dots.
        if (symbol == "З" || symbol == "з" || symbol == "z" || symbol == "Z")
        {
            *codes = 3;
            *(int*)unchecked((nint)codes + checked((nint)4)) = 3;
            *(int*)unchecked((nint)codes + checked((nint)8)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)12)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)16)) = 0;
            *(int*)unchecked((nint)codes + checked((nint)20)) = 0;
            *(int*)((int*)unchecked((nint)codes + checked((nint)24))) = 0;
        }
        // Cyrillic Щ pairs with Latin Q; both give 3,3,1,3.
        if (symbol == "Щ" || symbol == "щ" || symbol == "q" || symbol == "Q")
        {
            *codes = 3;
            *(int*)unchecked((nint)codes + checked((nint)4)) = 3;
            *(int*)unchecked((nint)codes + checked((nint)8)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)12)) = 3;
            *(int*)unchecked((nint)codes + checked((nint)16)) = 0;
            *(int*)unchecked((nint)codes + checked((nint)20)) = 0;
            *(int*)((int*)unchecked((nint)codes + checked((nint)24))) = 0;
        }
        // Ч is 3,3,3,1, three dashes and a dot.
        if (symbol == "Ч" || symbol == "ч")
        {
            *codes = 3;
            *(int*)unchecked((nint)codes + checked((nint)4)) = 3;
            *(int*)unchecked((nint)codes + checked((nint)8)) = 3;
            *(int*)unchecked((nint)codes + checked((nint)12)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)16)) = 0;
            *(int*)unchecked((nint)codes + checked((nint)20)) = 0;
            *(int*)((int*)unchecked((nint)codes + checked((nint)24))) = 0;
        }
        // Ш is four dashes, 3,3,3,3.
        if (symbol == "Ш" || symbol == "ш")
        {
            *codes = 3;
            *(int*)unchecked((nint)codes + checked((nint)4)) = 3;
            *(int*)unchecked((nint)codes + checked((nint)8)) = 3;
            *(int*)unchecked((nint)codes + checked((nint)12)) = 3;
            *(int*)unchecked((nint)codes + checked((nint)16)) = 0;
            *(int*)unchecked((nint)codes + checked((nint)20)) = 0;
            *(int*)((int*)unchecked((nint)codes + checked((nint)24))) = 0;
        }
        // Э and Ъ are five-element letters, so their first 0 is at offset 20 rather than 16. Э
        // gives 1,1,3,1,1.
        if (symbol == "э" || symbol == "Э")
        {
            *codes = 1;
            *(int*)unchecked((nint)codes + checked((nint)4)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)8)) = 3;
            *(int*)unchecked((nint)codes + checked((nint)12)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)16)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)20)) = 0;
            *(int*)((int*)unchecked((nint)codes + checked((nint)24))) = 0;
        }
        // Ъ gives 3,3,1,3,3, with a single dot in the middle.
        if (symbol == "ъ" || symbol == "Ъ")
        {
            *codes = 3;
            *(int*)unchecked((nint)codes + checked((nint)4)) = 3;
            *(int*)unchecked((nint)codes + checked((nint)8)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)12)) = 3;
            *(int*)unchecked((nint)codes + checked((nint)16)) = 3;
            *(int*)unchecked((nint)codes + checked((nint)20)) = 0;
            *(int*)((int*)unchecked((nint)codes + checked((nint)24))) = 0;
        }
        // Punctuation cases write all eight slots again. "=" is five elements, 3,1,1,1,3, ending
        // with the 0 at offset 20.
        if (symbol == "=")
        {
            *codes = 3;
            *(int*)unchecked((nint)codes + checked((nint)4)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)8)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)12)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)16)) = 3;
            *(int*)unchecked((nint)codes + checked((nint)20)) = 0;
            *(int*)((int*)unchecked((nint)codes + checked((nint)24))) = 0;
            *(int*)unchecked((nint)codes + checked((nint)28)) = 0;
        }
        // "." is six dots, so only offsets 24 and 28 hold 0. A reader stops at offset 24.
        if (symbol == ".")
        {
            *codes = 1;
            *(int*)unchecked((nint)codes + checked((nint)4)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)8)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)12)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)16)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)20)) = 1;
            *(int*)((int*)unchecked((nint)codes + checked((nint)24))) = 0;
            *(int*)unchecked((nint)codes + checked((nint)28)) = 0;
        }
        // "," alternates dot and dash across six slots: 1,3,1,3,1,3.
        if (symbol == ",")
        {
            *codes = 1;
            *(int*)unchecked((nint)codes + checked((nint)4)) = 3;
            *(int*)unchecked((nint)codes + checked((nint)8)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)12)) = 3;
            *(int*)unchecked((nint)codes + checked((nint)16)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)20)) = 3;
            *(int*)((int*)unchecked((nint)codes + checked((nint)24))) = 0;
            *(int*)unchecked((nint)codes + checked((nint)28)) = 0;
        }
        // ":" is three dashes then three dots: 3,3,3,1,1,1.
        if (symbol == ":")
        {
            *codes = 3;
            *(int*)unchecked((nint)codes + checked((nint)4)) = 3;
            *(int*)unchecked((nint)codes + checked((nint)8)) = 3;
            *(int*)unchecked((nint)codes + checked((nint)12)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)16)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)20)) = 1;
            *(int*)((int*)unchecked((nint)codes + checked((nint)24))) = 0;
            *(int*)unchecked((nint)codes + checked((nint)28)) = 0;
        }
        // ";" alternates starting with a dash: 3,1,3,1,3,1.
        if (symbol == ";")
        {
            *codes = 3;
            *(int*)unchecked((nint)codes + checked((nint)4)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)8)) = 3;
            *(int*)unchecked((nint)codes + checked((nint)12)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)16)) = 3;
            *(int*)unchecked((nint)codes + checked((nint)20)) = 1;
            *(int*)((int*)unchecked((nint)codes + checked((nint)24))) = 0;
            *(int*)unchecked((nint)codes + checked((nint)28)) = 0;
        }
        // The opening and closing parenthesis produce the identical sequence 3,1,3,3,1,3, so the
        // buffer alone cannot tell them apart.
        if (symbol == "(")
        {
            *codes = 3;
            *(int*)unchecked((nint)codes + checked((nint)4)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)8)) = 3;
            *(int*)unchecked((nint)codes + checked((nint)12)) = 3;
            *(int*)unchecked((nint)codes + checked((nint)16)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)20)) = 3;
            *(int*)((int*)unchecked((nint)codes + checked((nint)24))) = 0;
            *(int*)unchecked((nint)codes + checked((nint)28)) = 0;
        }
        if (symbol == ")")
        {
            *codes = 3;
            *(int*)unchecked((nint)codes + checked((nint)4)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)8)) = 3;
            *(int*)unchecked((nint)codes + checked((nint)12)) = 3;
            *(int*)unchecked((nint)codes + checked((nint)16)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)20)) = 3;
            *(int*)((int*)unchecked((nint)codes + checked((nint)24))) = 0;
            *(int*)unchecked((nint)codes + checked((nint)28)) = 0;
        }
        // The apostrophe is 1,3,3,3,3,1: dots at both ends, four dashes between.
        if (symbol == "'")
        {
            *codes = 1;
            *(int*)unchecked((nint)codes + checked((nint)4)) = 3;
            *(int*)unchecked((nint)codes + checked((nint)8)) = 3;
            *(int*)unchecked((nint)codes + checked((nint)12)) = 3;
            *(int*)unchecked((nint)codes + checked((nint)16)) = 3;
            *(int*)unchecked((nint)codes + checked((nint)20)) = 1;
            *(int*)((int*)unchecked((nint)codes + checked((nint)24))) = 0;
            *(int*)unchecked((nint)codes + checked((nint)28)) = 0;
        }
        // «, » and the straight double quote all map to 1,3,1,1,3,1, so any of the three yields
        // the same buffer.
        if (symbol == "«")
        {
            *codes = 1;
            *(int*)unchecked((nint)codes + checked((nint)4)) = 3;
            *(int*)unchecked((nint)codes + checked((nint)8)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)12)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)16)) = 3;
            *(int*)unchecked((nint)codes + checked((nint)20)) = 1;
            *(int*)((int*)unchecked((nint)codes + checked((nint)24))) = 0;
            *(int*)unchecked((nint)codes + checked((nint)28)) = 0;
        }
        if (symbol == "»")
        {
            *codes = 1;
            *(int*)unchecked((nint)codes + checked((nint)4)) = 3;
            *(int*)unchecked((nint)codes + checked((nint)8)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)12)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)16)) = 3;
            *(int*)unchecked((nint)codes + checked((nint)20)) = 1;
            *(int*)((int*)unchecked((nint)codes + checked((nint)24))) = 0;
            *(int*)unchecked((nint)codes + checked((nint)28)) = 0;
        }
        if (symbol == "\"")
        {
            *codes = 1;
            *(int*)unchecked((nint)codes + checked((nint)4)) = 3;
            *(int*)unchecked((nint)codes + checked((nint)8)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)12)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)16)) = 3;
            *(int*)unchecked((nint)codes + checked((nint)20)) = 1;
            *(int*)((int*)unchecked((nint)codes + checked((nint)24))) = 0;
            *(int*)unchecked((nint)codes + checked((nint)28)) = 0;
        }
        // "-" is a dash, four dots and a dash: 3,1,1,1,1,3.
        if (symbol == "-")
        {
            *codes = 3;
            *(int*)unchecked((nint)codes + checked((nint)4)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)8)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)12)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)16)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)20)) = 3;
            *(int*)((int*)unchecked((nint)codes + checked((nint)24))) = 0;
            *(int*)unchecked((nint)codes + checked((nint)28)) = 0;
        }
        // "/" is five elements, 3,1,1,3,1, so its terminating 0 is at offset 20 like the digits.
        if (symbol == "/")
        {
            *codes = 3;
            *(int*)unchecked((nint)codes + checked((nint)4)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)8)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)12)) = 3;
            *(int*)unchecked((nint)codes + checked((nint)16)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)20)) = 0;
            *(int*)((int*)unchecked((nint)codes + checked((nint)24))) = 0;
            *(int*)unchecked((nint)codes + checked((nint)28)) = 0;
        }
        // "?" is 1,1,3,3,1,1: two dots, two dashes, two dots.
        if (symbol == "?")
        {
            *codes = 1;
            *(int*)unchecked((nint)codes + checked((nint)4)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)8)) = 3;
            *(int*)unchecked((nint)codes + checked((nint)12)) = 3;
            *(int*)unchecked((nint)codes + checked((nint)16)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)20)) = 1;
            *(int*)((int*)unchecked((nint)codes + checked((nint)24))) = 0;
            *(int*)unchecked((nint)codes + checked((nint)28)) = 0;
        }
        // "!" is 3,3,1,1,3,3, the dash-first counterpart of the shape used for "?".
        if (symbol == "!")
        {
            *codes = 3;
            *(int*)unchecked((nint)codes + checked((nint)4)) = 3;
            *(int*)unchecked((nint)codes + checked((nint)8)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)12)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)16)) = 3;
            *(int*)unchecked((nint)codes + checked((nint)20)) = 3;
            *(int*)((int*)unchecked((nint)codes + checked((nint)24))) = 0;
            *(int*)unchecked((nint)codes + checked((nint)28)) = 0;
        }
        // "@" gives 1,3,3,1,3,1, another six-element sequence ending at offset 24.
        if (symbol == "@")
        {
            *codes = 1;
            *(int*)unchecked((nint)codes + checked((nint)4)) = 3;
            *(int*)unchecked((nint)codes + checked((nint)8)) = 3;
            *(int*)unchecked((nint)codes + checked((nint)12)) = 1;
            *(int*)unchecked((nint)codes + checked((nint)16)) = 3;
            *(int*)unchecked((nint)codes + checked((nint)20)) = 1;
            *(int*)((int*)unchecked((nint)codes + checked((nint)24))) = 0;
            *(int*)unchecked((nint)codes + checked((nint)28)) = 0;
        }
        // self is never read in this method, so the result depends only on symbol and shortZero.
        return codes;
    }

    /// <summary>
    /// Each SA_ initializer stores one enum member in the static field with the matching suffix.
    /// None takes input, and each writes a different field, so they can run in any order.
    /// </summary>
    internal static void InitializeSA_Yes() => SA_Yes = vc_attributes.YesNoMaybe.Yes;

    internal static void InitializeSA_No() => SA_No = vc_attributes.YesNoMaybe.No;

    internal static void InitializeSA_Maybe() => SA_Maybe = vc_attributes.YesNoMaybe.Maybe;

    /// <summary>
    /// The AccessType members are assigned the same way as the YesNoMaybe ones above, each into its
    /// own SA_ field.
    /// </summary>
    internal static void InitializeSA_NoAccess() => SA_NoAccess = vc_attributes.AccessType.NoAccess;

    internal static void InitializeSA_Read() => SA_Read = vc_attributes.AccessType.Read;

    internal static void InitializeSA_Write() => SA_Write = vc_attributes.AccessType.Write;

    internal static void InitializeSA_ReadWrite() => SA_ReadWrite = vc_attributes.AccessType.ReadWrite;

    /// <summary>
    /// Runs _Mutex_ctor on the mutex in place and returns the same pointer, so the call can be
    /// chained after a placement-style construction.
    /// </summary>
    internal static unsafe std._Mutex* Construct(std._Mutex* self)
    {
        // _Mutex_ctor works on the storage at self, which the caller provides; nothing is
        // allocated here.
        _Mutex_ctor(self);
        return self;
    }

    /// <summary>
    /// gjo must run before gjp. gjp copies bii into big, so in the other order big would receive
    /// whatever bii held before, not positive infinity.
    /// </summary>
    internal static void gjo() => bii = double.PositiveInfinity;

    /// <summary>
    /// This copies the current value of bii and does not link big to it; a later change to bii does
    /// not reach big.
    /// </summary>
    internal static void gjp() => big = bii;

    /// <summary>
    /// The body is empty, so a call has no effect on the _Bool_struct at self.
    /// </summary>
    internal static unsafe void gjq(std._Bool_struct* self)
    {
    }

    /// <summary>
    /// Placement form: it allocates nothing and returns _Where unchanged. size is ignored, so the
    /// caller must already own at least size bytes at _Where.
    /// </summary>
    internal static unsafe void* @new(uint size, void* _Where)
    {
        return _Where;
    }

    /// <summary>
    /// This pairs with placement new: place was not allocated by new, so nothing is released here,
    /// and whoever supplied the storage frees it.
    /// </summary>
    internal static unsafe void delete(void* ptr, void* place)
    {
    }

    internal static unsafe char* wmemmove(char* _S1, char* _S2, uint _N)
    {
        // _N counts 2-byte chars, so it is doubled into a byte count; moving 5 chars moves 10
        // bytes. memmove handles overlapping source and destination ranges.
        return (char*)memmove(_S1, _S2, _N * 2u);
    }

    internal static unsafe char* move(char* _First1, char* _First2, uint _Count)
    {
        // The char overload forwards to wmemmove, so _Count is in characters. The sbyte overload
        // below passes its count straight to memmove, so there it is in bytes.
        return wmemmove(_First1, _First2, _Count);
    }

    /// <summary>
    /// One 2-byte unit is copied through ushort, which has the same width as a C# char.
    /// </summary>
    internal static unsafe void assign(char* _Left, char* _Right)
    {
        *(ushort*)_Left = *(ushort*)_Right;
    }

    /// <summary>
    /// strlen counts bytes up to the first zero byte, so _First must point to zero-terminated data.
    /// The terminator is not counted.
    /// </summary>
    internal static unsafe uint length(sbyte* _First)
    {
        return strlen(_First);
    }

    internal static unsafe sbyte* move(sbyte* _First1, sbyte* _First2, uint _Count)
    {
        // memmove returns its destination, so this returns _First1 cast back to sbyte*.
        return (sbyte*)memmove(_First1, _First2, _Count);
    }

    internal static unsafe void assign(sbyte* _Left, sbyte* _Right)
    {
        *_Left = *_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool eq(sbyte* _Left, sbyte* _Right)
    {
        // Only the two single bytes the pointers address are compared, not the strings they may
        // start.
        return *_Left == *_Right;
    }

    /// <summary>
    /// Returns the stored value unless it equals eof(). In that case it returns 1 when eof() is 0
    /// and 0 otherwise, so the result always differs from eof().
    /// </summary>
    internal static unsafe int not_eof(int* _Meta)
    {
        // With eof() returning -1, for example, a stored 65 comes back as 65, while a stored -1
        // comes back as 0.
        if (*_Meta != eof())
        {
            return *_Meta;
        }
        else
        {
            if (eof() == 0)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }
    }

    /// <summary>
    /// The two 4-byte fields at offsets 0 and 4 are zeroed in place, so self must point to at least
    /// 8 writable bytes.
    /// </summary>
    internal static unsafe std._Container_proxy* Construct(std._Container_proxy* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    /// <summary>
    /// Only the 4-byte field at offset 0 is cleared. Destroy below hands the same object to
    /// _Orphan_all.
    /// </summary>
    internal static unsafe std._Container_base12* Construct(std._Container_base12* self)
    {
        *(int*)self = 0;
        return self;
    }

    /// <summary>
    /// Teardown consists only of the _Orphan_all call on self; no memory is freed here.
    /// </summary>
    internal static unsafe void Destroy(std._Container_base12* self) => _Orphan_all(self);

    /// <summary>
    /// Assigns a locale id lazily, the first time it is read. The zero check is done once outside
    /// the lock as a fast path and again inside it, so two threads racing on an unassigned id
    /// cannot both increment _Id_cnt and end up with different ids.
    /// </summary>
    internal static unsafe uint op_Implicit(std.locale.id* self)
    {
        // Unlocked fast path: a nonzero id is already assigned and is returned without taking the
        // lock.
        if ((int)(*(int*)self) == 0)
        {
            bool lockTaken = false;
            int lockId = 0;
            // The empty try with the work in finally makes taking the lock and setting lockTaken
            // run as one step. The outer finally can then tell whether _Lockit_dtor has to run,
            // even if an exception interrupts.
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
                RuntimeHelpers.PrepareConstrainedRegions();
                try
                {
                }
                finally
                {
                    // The same lockId is passed to _Lockit_dtor in the outer finally, so the lock
                    // that is released is the one taken here.
                    _Lockit_ctor(lockId);
                    lockTaken = true;
                }
                // If another thread assigned the id between the first check and taking the lock,
                // that id is kept and _Id_cnt is not incremented again.
                if ((int)(*(int*)self) == 0)
                {
                    // _Id_cnt is the shared counter of ids handed out. It starts being read as 1 on
                    // first use, so 0 stays reserved to mean "not yet assigned".
                    _Id_cnt = _Id_cnt + 1;
                    *(int*)self = _Id_cnt;
                }
            }
            finally
            {
                if (lockTaken)
                    _Lockit_dtor(lockId);
            }
        }
        // This read happens after the lock is released. Once an id is nonzero, this method never
        // writes it again, so the value returned is stable.
        return (uint)*(int*)self;
    }

    /// <summary>
    /// One reference is dropped on the facet through _Decref. What happens when the count reaches
    /// zero depends on _Decref.
    /// </summary>
    internal static unsafe void gkm(std.locale.facet* self) => _Decref(self);

    internal static unsafe void* gkn(uint _Size, std._DebugHeapTag_t* _Tag, sbyte* _File, int _Line)
    {
        // The call forwards to the four-argument @new overload with tag, file and line unchanged,
        // so the allocator receives the debug information.
        return @new(_Size, _Tag, _File, _Line);
    }

    /// <summary>
    /// Debug-tagged free. The tag, file and line are dropped and the pointer is released through
    /// the plain delete overload.
    /// </summary>
    internal static unsafe void delete(void* _Ptr, std._DebugHeapTag_t* tag, sbyte* file, int line) => delete(_Ptr);

    /// <summary>
    /// Stores _Init() as the locale's implementation pointer, then calls _Incref on the facet from
    /// _Getgloballocale().
    /// </summary>
    internal static unsafe std.locale* Construct(std.locale* self)
    {
        *(int*)self = _Init();
        // _Getgloballocale is called after _Init has returned, so the reference is added to the
        // global locale as it stands at that point.
        _Incref((std.locale.facet*)_Getgloballocale());
        return self;
    }

    internal static unsafe sbyte* c_str(std.locale* self)
    {
        // The int stored at offset 0 by Construct is treated as an address, 24 bytes are added,
        // and fhy turns that into the returned pointer. Construct must therefore have run first.
        return fhy(*(int*)self + 24);
    }

    /// <summary>
    /// The layout is the 4-byte value at offset 0 and the category pointer at offset 4, stored as
    /// an int.
    /// </summary>
    internal static unsafe std.error_code* Construct(std.error_code* self, int _Val, std.error_category* _Cat)
    {
        *(int*)self = _Val;
        *(int*)((byte*)self + 4) = (int)_Cat;
        return self;
    }

    /// <summary>
    /// Builds an error code from an io_errc value, using the category that iostream_category()
    /// returns.
    /// </summary>
    internal static unsafe std.error_code* Construct(std.error_code* self, std.io_errc.io_errc _Errno)
    {
        Construct(self, (int)_Errno, iostream_category());
        return self;
    }

    /// <summary>
    /// The body is empty; the system_error at self is left untouched.
    /// </summary>
    internal static unsafe void gkx(std.system_error* self)
    {
    }

    /// <summary>
    /// This passes false as the third argument to clear, the same _Reraise flag that setstate
    /// forwards to it.
    /// </summary>
    internal static unsafe void clear(std.ios_base* self, int _State) => clear(self, _State, false);

    internal static unsafe int rdstate(std.ios_base* self)
    {
        // The stream state bits are the int at offset 12. good, fail and setstate all read them
        // through this method.
        return *(int*)((byte*)self + 12);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool good(std.ios_base* self)
    {
        // good holds only when no state bit is set, so any bit, including 1, makes it false.
        return rdstate(self) == 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool fail(std.ios_base* self)
    {
        // The mask 6 tests the values 2 and 4 together. A state of 1 alone gives false; a state of
        // 2, 4 or 6 gives true.
        return (rdstate(self) & 6) != 0;
    }

    internal static unsafe int flags(std.ios_base* self)
    {
        // The format flags are the 4-byte int at offset 20.
        return *(int*)((byte*)self + 20);
    }

    internal static unsafe long width(std.ios_base* self)
    {
        // The field width is a 64-bit value at offset 32. The setter below writes the same slot.
        return *(long*)((byte*)self + 32);
    }

    internal static unsafe long width(std.ios_base* self, long _Newwidth)
    {
        // The old width is read before the store, so the caller gets back the previous value, for
        // example 0 when setting 10 on a fresh stream.
        long oldWidth = *(long*)((byte*)self + 32);
        *(long*)((byte*)self + 32) = _Newwidth;
        return oldWidth;
    }

    internal static unsafe void gln(std.gh* self)
    {
        // Both calls receive the same address, self plus 80 bytes, viewed first as std.gh and then
        // as basic_ios. gly runs on it before fia does.
        gly((std.gh*)((byte*)self + 80));
        fia((std.basic_ios*)((byte*)self + 80));
    }

    internal static unsafe sbyte* c_str(std.basic_string* self)
    {
        // _Myptr decides where the characters are; c_str returns its result unchanged.
        return _Myptr(self);
    }

    internal static unsafe uint size(std.basic_string* self)
    {
        // The length is the 4-byte count at offset 20, returned as uint.
        return (uint)*(int*)((byte*)self + 20);
    }

    /// <summary>
    /// The int at offset 0 and the single byte at offset 4 are both set to zero in place.
    /// </summary>
    internal static unsafe std._Yarn* Construct(std._Yarn* self)
    {
        *(int*)self = 0;
        *(sbyte*)((byte*)self + 4) = 0;
        return self;
    }

    internal static unsafe void setstate(std.basic_ios* self, int _State, [MarshalAs(UnmanagedType.U1)] bool _Reraise)
    {
        // A zero _State changes nothing and skips clear entirely.
        if (_State != 0)
        {
            // Bits are added, not replaced: a current state of 1 with _State 4 passes 5 to clear,
            // along with _Reraise.
            clear(self, rdstate((std.ios_base*)self) | _State, _Reraise);
        }
    }

    internal static unsafe std.basic_streambuf* rdbuf(std.basic_ios* self)
    {
        // The stream buffer pointer is stored at offset 56; this method only reads it and does not
        // change it.
        return *(std.basic_streambuf**)((byte*)self + 56);
    }
}
