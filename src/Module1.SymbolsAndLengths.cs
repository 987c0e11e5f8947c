/*
 * Turns a numeric character key into a one-character string, then turns that string into an
 * integer duration, using two static methods of the partial Module1 class. GetSymbol accepts
 * digits, the 26 Latin letters in both cases, the Cyrillic alphabet apart from Ё in both cases,
 * and a fixed set of punctuation, and returns "" for any other key. GetLengthSymbol takes such a
 * string, along with a choice between two zero lengths and two pause values, and returns a
 * duration, or 0 for a string it does not list. Neither method keeps state, so they can be called
 * in any order. The second gives a non-zero fixed value only for strings the first can produce,
 * and otherwise returns only whatever the caller passes as a pause.
 */
using System.Windows.Forms;

internal partial class Module1
{
    /// <summary>
    /// Walks a single chain of equality tests against key and returns the matching character as a
    /// string. key is the character's UTF-16 code value, so 1077 yields Cyrillic "е" and 101 yields
    /// Latin "e", which look alike but are different characters. Each code appears in the chain
    /// once, so only one branch can ever match, and reordering branches changes only how many tests
    /// run. Keys with no branch fall through every test, such as 32 for a space, 95 for an
    /// underscore, or 1025 and 1105 for Ё.
    /// </summary>
    unsafe internal static string GetSymbol(ConvertChar* c, int key)
    {
        // Starting with "" gives the not-found result without a final else branch. If that "" is
        // passed on to GetLengthSymbol, it returns 0.
        string returnValue = "";
        // Digits are tested first, then the letters in groups of four, then punctuation last. Each
        // group holds one Cyrillic letter and one Latin letter, each in lower and upper case, and
        // every member of a group gets the same duration in GetLengthSymbol. For example, keys
        // 1082, 1050, 107 and 75 give "к", "К", "k" and "K", and all four then map to 9. Ю, Я, Ч,
        // Ш, Э and Ъ are tested in pairs of their own cases only.
        if (key == 48)
            returnValue = "0";
        else
        if (key == 49)
            returnValue = "1";
        else
        if (key == 50)
            returnValue = "2";
        else
            if (key == 51)
            returnValue = "3";
        else
            if (key == 52)
            returnValue = "4";
        else
            if (key == 53)
            returnValue = "5";
        else
            if (key == 54)
            returnValue = "6";
        else
            if (key == 55)
            returnValue = "7";
        else
            if (key == 56)
            returnValue = "8";
        else
            if (key == 57)
            returnValue = "9";
        else
            if (key == 1077)
            returnValue = "е";
        else
            if (key == 1045)
            returnValue = "Е";
        else
            if (key == 101)
            returnValue = "e";
        else
            if (key == 69)
            returnValue = "E";
        else
            if (key == 1090)
            returnValue = "т";
        else
            if (key == 1058)
            returnValue = "Т";
        else
            if (key == 116)
            returnValue = "t";
        else
            if (key == 84)
            returnValue = "T";
        else
            if (key == 1080)
            returnValue = "и";
        else
            if (key == 1048)
            returnValue = "И";
        else
            if (key == 105)
            returnValue = "i";
        else
            if (key == 73)
            returnValue = "I";
        else
            if (key == 1072)
            returnValue = "а";
        else
            if (key == 1040)
            returnValue = "А";
        else
            if (key == 97)
            returnValue = "a";
        else
            if (key == 65)
            returnValue = "A";
        else
            if (key == 1085)
            returnValue = "н";
        else
            if (key == 1053)
            returnValue = "Н";
        else
            if (key == 110)
            returnValue = "n";
        else
            if (key == 78)
            returnValue = "N";
        else
            if (key == 1084)
            returnValue = "м";
        else
            if (key == 1052)
            returnValue = "М";
        else
            if (key == 109)
            returnValue = "m";
        else
            if (key == 77)
            returnValue = "M";
        else
            if (key == 1089)
            returnValue = "с";
        else
            if (key == 1057)
            returnValue = "С";
        else
            if (key == 115)
            returnValue = "s";
        else
            if (key == 83)
            returnValue = "S";
        else
            if (key == 1091)
            returnValue = "у";
        else
            if (key == 1059)
            returnValue = "У";
        else
            if (key == 117)
            returnValue = "u";
        else
            if (key == 85)
            returnValue = "U";
        else
            if (key == 1088)
            returnValue = "р";
        else
            if (key == 1056)
            returnValue = "Р";
        else
            if (key == 114)
            returnValue = "r";
        else
            if (key == 82)
            returnValue = "R";
        else
            if (key == 1074)
            returnValue = "в";
        else
            if (key == 1042)
            returnValue = "В";
        else
            if (key == 119)
            returnValue = "w";
        else
            if (key == 87)
            returnValue = "W";
        else
            if (key == 1076)
            returnValue = "д";
        else
            if (key == 1044)
            returnValue = "Д";
        else
            if (key == 100)
            returnValue = "d";
        else
            if (key == 68)
            returnValue = "D";
        else
            if (key == 1082)
            returnValue = "к";
        else
            if (key == 1050)
            returnValue = "К";
        else
            if (key == 107)
            returnValue = "k";
        else
            if (key == 75)
            returnValue = "K";
        else
            if (key == 1075)
            returnValue = "г";
        else
            if (key == 1043)
            returnValue = "Г";
        else
            if (key == 103)
            returnValue = "g";
        else
            if (key == 71)
            returnValue = "G";
        else
            if (key == 1086)
            returnValue = "о";
        else
            if (key == 1054)
            returnValue = "О";
        else
            if (key == 111)
            returnValue = "o";
        else
            if (key == 79)
            returnValue = "O";
        else
            if (key == 1061)
            returnValue = "Х";
        else
            if (key == 1093)
            returnValue = "х";
        else
            if (key == 104)
            returnValue = "h";
        else
            if (key == 72)
            returnValue = "H";
        else
            if (key == 1046)
            returnValue = "Ж";
        else
            if (key == 1078)
            returnValue = "ж";
        else
            if (key == 118)
            returnValue = "v";
        else
            if (key == 86)
            returnValue = "V";
        else
            if (key == 1060)
            returnValue = "Ф";
        else
            if (key == 1092)
            returnValue = "ф";
        else
            if (key == 102)
            returnValue = "f";
        else
            if (key == 70)
            returnValue = "F";
        else
            if (key == 1070)
            returnValue = "Ю";
        else
            if (key == 1102)
            returnValue = "ю";
        else
            if (key == 1051)
            returnValue = "Л";
        else
            if (key == 1083)
            returnValue = "л";
        else
            if (key == 108)
            returnValue = "l";
        else
            if (key == 76)
            returnValue = "L";
        else
            if (key == 1071)
            returnValue = "Я";
        else
            if (key == 1103)
            returnValue = "я";
        else
            if (key == 1055)
            returnValue = "П";
        else
            if (key == 1087)
            returnValue = "п";
        else
            if (key == 112)
            returnValue = "p";
        else
            if (key == 80)
            returnValue = "P";
        else
            if (key == 1049)
            returnValue = "Й";
        else
            if (key == 1081)
            returnValue = "й";
        else
            if (key == 106)
            returnValue = "j";
        else
            if (key == 74)
            returnValue = "J";
        else
            if (key == 1041)
            returnValue = "Б";
        else
            if (key == 1073)
            returnValue = "б";
        else
            if (key == 98)
            returnValue = "b";
        else
            if (key == 66)
            returnValue = "B";
        else
            if (key == 1068)
            returnValue = "Ь";
        else
            if (key == 1100)
            returnValue = "ь";
        else
            if (key == 120)
            returnValue = "x";
        else
            if (key == 88)
            returnValue = "X";
        else
            if (key == 1062)
            returnValue = "Ц";
        else
            if (key == 1094)
            returnValue = "ц";
        else
            if (key == 99)
            returnValue = "c";
        else
            if (key == 67)
            returnValue = "C";
        else
            if (key == 1067)
            returnValue = "Ы";
        else
            if (key == 1099)
            returnValue = "ы";
        else
            if (key == 121)
            returnValue = "y";
        else
            if (key == 89)
            returnValue = "Y";
        else
            if (key == 1047)
            returnValue = "З";
        else
            if (key == 1079)
            returnValue = "з";
        else
            if (key == 122)
            returnValue = "z";
        else
            if (key == 90)
            returnValue = "Z";
        else
            if (key == 1065)
            returnValue = "Щ";
        else
            if (key == 1097)
            returnValue = "щ";
        else
            if (key == 113)
            returnValue = "q";
        else
            if (key == 81)
            returnValue = "Q";
        else
            if (key == 1063)
            returnValue = "Ч";
        else
            if (key == 1095)
            returnValue = "ч";
        else
            if (key == 1064)
            returnValue = "Ш";
        else
            if (key == 1096)
            returnValue = "ш";
        else
            if (key == 1101)
            returnValue = "э";
        else
            if (key == 1069)
            returnValue = "Э";
        else
            if (key == 1098)
            returnValue = "ъ";
        else
            if (key == 1066)
            returnValue = "Ъ";
        else
            if (key == 61)
            returnValue = "=";
        else
            if (key == 46)
            returnValue = ".";
        else
            if (key == 44)
            returnValue = ",";
        else
            if (key == 58)
            returnValue = ":";
        else
            if (key == 59)
            returnValue = ";";
        else
            if (key == 40)
            returnValue = "(";
        else
            if (key == 41)
            returnValue = ")";
        else
            if (key == 39)
            returnValue = "'";
        else
            if (key == 171)
            returnValue = "«";
        else
            if (key == 187)
            returnValue = "»";
        else
            if (key == 34)
            returnValue = "\"";
        else
            if (key == 45)
            returnValue = "-";
        else
            if (key == 47)
            returnValue = "/";
        else
            if (key == 63)
            returnValue = "?";
        else
            if (key == 33)
            returnValue = "!";
        else
            if (key == 64)
            returnValue = "@";
        // The result is always either empty or exactly one character long. GetLengthSymbol relies
        // on this, because it compares whole strings.
        return returnValue;
    }

    /// <summary>
    /// Returns the pulse duration for one character produced by GetSymbol. Digits, letters and
    /// punctuation get fixed odd values from 1 to 19. A space returns pause1 and an underscore
    /// returns pause2, passed through unchanged. shortZero chooses between two lengths for "0". The
    /// bool is marshalled as a single byte (U1), which matters for callers that cross a native
    /// boundary.
    /// </summary>
    unsafe internal static int GetLengthSymbol(ConvertChar* c, string symbol, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool shortZero, int pause1, int pause2)
    {
        // Any string not listed, including "", strings longer than one character, and characters
        // GetSymbol never produces, returns 0. Callers should not treat 0 as a valid pulse length.
        int returnValue = 0;
        // Digit durations mirror around 5: digit d and digit 10 minus d share a value. The values
        // fall by 2 per step, from 17 for "1" and "9" down to 9 for "5". For example, "3" fails
        // the first two tests and matches the third, giving 13, the same as "7". Among digits,
        // only "0" depends on shortZero.
        if ((symbol == "1") || (symbol == "9"))
            returnValue = 17;
        else
            if ((symbol == "2") || (symbol == "8"))
            returnValue = 15;
        else
            if ((symbol == "3") || (symbol == "7"))
            returnValue = 13;
        else
            if ((symbol == "4") || (symbol == "6"))
            returnValue = 11;
        else
            if (symbol == "5")
            returnValue = 9;
        else
            if (symbol == "0")
        {
            // When shortZero is false, "0" gets 19, the largest fixed value in the table, the same
            // as "(", ")", "'" and "!". When it is true, "0" gets 3, the same as "т", "t", "и" and
            // "i", so a short zero has the same duration as those letters.
            if (!(shortZero))
                returnValue = 19;
            else
                returnValue = 3;
        }
        else
            if (symbol == " ")
            returnValue = pause1;
        else
            if (symbol == "_")
            returnValue = pause2;
        else
            if ((symbol == "е") || (symbol == "Е") || (symbol == "e") || (symbol == "E"))
            returnValue = 1;
        else
            if ((symbol == "т") || (symbol == "Т") || (symbol == "t") || (symbol == "T"))
            returnValue = 3;
        else
            if ((symbol == "и") || (symbol == "И") || (symbol == "i") || (symbol == "I"))
            returnValue = 3;
        else
            if ((symbol == "а") || (symbol == "А") || (symbol == "a") || (symbol == "A"))
            returnValue = 5;
        else
            if ((symbol == "н") || (symbol == "Н") || (symbol == "n") || (symbol == "N"))
            returnValue = 5;
        else
            if ((symbol == "м") || (symbol == "М") || (symbol == "m") || (symbol == "M"))
            returnValue = 7;
        else
            if ((symbol == "с") || (symbol == "С") || (symbol == "s") || (symbol == "S"))
            returnValue = 5;
        else
            if ((symbol == "у") || (symbol == "У") || (symbol == "u") || (symbol == "U"))
            returnValue = 7;
        else
            if ((symbol == "р") || (symbol == "Р") || (symbol == "r") || (symbol == "R"))
            returnValue = 7;
        else
            if ((symbol == "в") || (symbol == "В") || (symbol == "w") || (symbol == "W"))
            returnValue = 9;
        else
            if ((symbol == "д") || (symbol == "Д") || (symbol == "d") || (symbol == "D"))
            returnValue = 7;
        else
            if ((symbol == "к") || (symbol == "К") || (symbol == "k") || (symbol == "K"))
            returnValue = 9;
        else
            if ((symbol == "г") || (symbol == "Г") || (symbol == "g") || (symbol == "G"))
            returnValue = 9;
        else
            if ((symbol == "о") || (symbol == "О") || (symbol == "o") || (symbol == "O"))
            returnValue = 11;
        else
            if ((symbol == "Х") || (symbol == "х") || (symbol == "h") || (symbol == "H"))
            returnValue = 7;
        else
            if ((symbol == "Ж") || (symbol == "ж") || (symbol == "v") || (symbol == "V"))
            returnValue = 9;
        else
            if ((symbol == "Ф") || (symbol == "ф") || (symbol == "f") || (symbol == "F"))
            returnValue = 9;
        else
            if ((symbol == "Ю") || (symbol == "ю"))
            returnValue = 11;
        else
            if ((symbol == "Л") || (symbol == "л") || (symbol == "l") || (symbol == "L"))
            returnValue = 9;
        else
            if ((symbol == "Я") || (symbol == "я"))
            returnValue = 11;
        else
            if ((symbol == "П") || (symbol == "п") || (symbol == "p") || (symbol == "P"))
            returnValue = 11;
        else
            if ((symbol == "Й") || (symbol == "й") || (symbol == "j") || (symbol == "J"))
            returnValue = 13;
        else
            if ((symbol == "Б") || (symbol == "б") || (symbol == "b") || (symbol == "B"))
            returnValue = 9;
        else
            if ((symbol == "Ь") || (symbol == "ь") || (symbol == "x") || (symbol == "X"))
            returnValue = 11;
        else
            if ((symbol == "Ц") || (symbol == "ц") || (symbol == "c") || (symbol == "C"))
            returnValue = 11;
        else
            if ((symbol == "Ы") || (symbol == "ы") || (symbol == "y") || (symbol == "Y"))
            returnValue = 13;
        else
            if ((symbol == "З") || (symbol == "з") || (symbol == "z") || (symbol == "Z"))
            returnValue = 11;
        else
            if ((symbol == "Щ") || (symbol == "щ") || (symbol == "q") || (symbol == "Q"))
            returnValue = 13;
        else
            if ((symbol == "Ч") || (symbol == "ч"))
            returnValue = 13;
        else
            if ((symbol == "Ш") || (symbol == "ш"))
            returnValue = 15;
        else
            if ((symbol == "э") || (symbol == "Э"))
            returnValue = 11;
        else
            if ((symbol == "ъ") || (symbol == "Ъ"))
            returnValue = 17;
        else
            if (symbol == "=")
            returnValue = 13;
        else
            if (symbol == ".")
            returnValue = 11;
        else
            if (symbol == ",")
            returnValue = 17;
        else
            if (symbol == ":")
            returnValue = 17;
        else
            if (symbol == ";")
            returnValue = 17;
        else
            if (symbol == "(")
            returnValue = 19;
        else
            if (symbol == ")")
            returnValue = 19;
        else
            if (symbol == "'")
            returnValue = 19;
        else
            if (symbol == "«")
            returnValue = 15;
        else
            if (symbol == "»")
            returnValue = 15;
        else
            if (symbol == "\"")
            returnValue = 15;
        else
            if (symbol == "-")
            returnValue = 15;
        else
            if (symbol == "/")
            returnValue = 13;
        else
            if (symbol == "?")
            returnValue = 15;
        else
            if (symbol == "!")
            returnValue = 19;
        else
            if (symbol == "@")
            returnValue = 17;
        // String comparison here is ordinal and case-sensitive. Cyrillic "е" (1077) and Latin "e"
        // (101) are different strings, so each must be listed on its own even when the two share a
        // duration. Most Cyrillic letters share a branch with one Latin letter and its capital,
        // for example "в" with "w" and "Ж" with "v". Ю, Я, Ч, Ш, Э and Ъ have no Latin partner.
        // When adding a character, add it to both GetSymbol and this method, or GetLengthSymbol
        // will return 0 for it. pause1 and pause2 are not checked, so zero or negative values pass straight through
        // to the caller.
        return returnValue;
    }
}
