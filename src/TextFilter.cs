/// <summary>
/// Filters a string one UTF-16 character at a time against three fixed character lists, using
/// ordinal, case-sensitive comparison. RemoveInvalidChars keeps only the characters found in the
/// union of the lists. Each of the other three methods drops the characters of one list and keeps
/// everything else.
/// </summary>
internal class TextFilter
{
    string digits, capitalLetters, specialChars;

    string possibleSymbols;

    public TextFilter()
    {
        digits = "0123456789";
        capitalLetters = "ЕТИАНМСУРВДКГОХЖФЮЛЯПЙБЬЦЫЗЩЧШЭЪ";
        specialChars = "=.,:;()'«»\"-/?!@";

        // This union is the set RemoveInvalidChars accepts; lower-case letters, spaces and line
        // breaks appear in none of the lists.
        possibleSymbols = digits + capitalLetters + specialChars;
    }

    public string RemoveInvalidChars(string text)
    {
        string result = "";

        for (int c = 0; c < text.Length; c++)
        {
            // "7 x/" becomes "7/", because the space and the lower-case x appear in no list.
            if (possibleSymbols.IndexOf(text.Substring(c, 1), System.StringComparison.Ordinal) >= 0)
            {
                result += text.Substring(c, 1);
            }
        }

        return result;
    }

    public string RemoveDigits(string text)
    {
        string result = "";

        for (int c = 0; c < text.Length; c++)
        {
            // Keeps every character that is not a digit, so "A1B2" becomes "AB".
            if (digits.IndexOf(text.Substring(c, 1), System.StringComparison.Ordinal) < 0)
            {
                result += text.Substring(c, 1);
            }
        }

        return result;
    }

    public string RemoveCapitalLetters(string text)
    {
        string result = "";

        for (int c = 0; c < text.Length ; c++)
        {
            if (capitalLetters.IndexOf(text.Substring(c, 1), System.StringComparison.Ordinal) < 0)
            {
                result += text.Substring(c, 1);
            }
        }

        return result;
    }

    public string RemoveSpecialChars(string text)
    {
        string result = "";

        for (int c = 0; c < text.Length; c++)
        {
            if (specialChars.IndexOf(text.Substring(c, 1), System.StringComparison.Ordinal) < 0)
            {
                result += text.Substring(c, 1);
            }
        }

        return result;
    }
}
