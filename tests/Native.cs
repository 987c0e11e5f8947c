/*
 * Checks ConvertChar's symbol table against its own length and element data across codes 0 to
 * 1199, GenerationText's output size and characters, and TextFilter's four filters.
 */
using System.Linq;
using Xunit;

/// <summary>
/// The character table, the C runtime stand-ins that the program's calls rest on, and the calls
/// that no window reaches.
/// </summary>
public unsafe class NativeTests
{
    /// <summary>
    /// Every one-character symbol that GetSymbol gives for the codes 0 to 1199.
    /// </summary>
    static string[] Symbols()
    {
        ConvertChar convertChar = new ConvertChar();
        // This gives every code in the range whose GetSymbol result is not empty.
        return Enumerable.Range(0, 1200).Select(k => convertChar.GetSymbol(k)).Where(s => s != "").ToArray();
    }

    [Fact]
    public void LengthSymbolIsTheElementsOfLengthTIGsWithOneUnitBetween()
    {
        ConvertChar convertChar = new ConvertChar();
        foreach (bool shortZero in new[] { false, true })
        {
            foreach (string symbol in Symbols())
            {
                // The elements come back as a native array, ended by 0 or after 7 entries, and are
                // freed below with Module1.delete.
                int* elements = convertChar.GetLengthTIGs(symbol, shortZero);
                int sum = 0, count = 0;
                for (int i = 0; i < 7 && elements[i] != 0; i++)
                {
                    Assert.True(elements[i] == 1 || elements[i] == 3, symbol);
                    sum += elements[i];
                    count++;
                }
                Module1.delete(elements);
                // A symbol's length is the sum of its elements plus one unit between each pair;
                // for example, elements 1 and 3 give 4 + 1 = 5.
                Assert.Equal(sum + count - 1, convertChar.GetLengthSymbol(symbol, shortZero, 0, 0));
            }
        }
        // The short-zero setting changes the length of "0" from 19 units to 3.
        Assert.Equal(19, convertChar.GetLengthSymbol("0", false, 0, 0));
        Assert.Equal(3, convertChar.GetLengthSymbol("0", true, 0, 0));
    }

    [Fact]
    public void GetSymbolGivesEveryCodeThatGetLengthSymbolKnowsAndNothingElse()
    {
        ConvertChar convertChar = new ConvertChar();
        for (int key = 0; key < 1200; key++)
        {
            string character = ((char)key).ToString();
            // A code counts as known when GetLengthSymbol gives a positive length.
            bool known = convertChar.GetLengthSymbol(character, false, 0, 0) > 0;
            Assert.Equal(known ? character : "", convertChar.GetSymbol(key));
        }
        // Code 1040 is the Cyrillic capital А.
        Assert.Equal("А", convertChar.GetSymbol(1040));
        Assert.Equal("?", convertChar.GetSymbol(63));
    }

    [Fact]
    public void GenerationTextDrawsFromItsSourceFiveTimesAsManyInGroups()
    {
        GenerationText generationText = new GenerationText();
        // "групп" gives five times the count, so 4 gives 20 characters; "символов" gives the count
        // itself.
        string text = generationText.Generated("АБВ", 4, "групп");
        Assert.Equal(20, text.Length);
        Assert.All(text, c => Assert.Contains(c, "АБВ"));
        Assert.Equal(4, generationText.Generated("АБВ", 4, "символов").Length);
        // More than one distinct character shows that the draws vary.
        Assert.True(text.Distinct().Count() > 1);
    }

    [Fact]
    public void TextFilterKeepsAndDropsWhatItsFieldsList()
    {
        TextFilter textFilter = new TextFilter();
        // The lowercase б, the space and the Latin z are dropped, while capitals, digits and ? are
        // kept.
        Assert.Equal("АБ1?", textFilter.RemoveInvalidChars("Аб Б1?z"));
        Assert.Equal("А Б?", textFilter.RemoveDigits("А1 Б2?"));
        // Here the capitals А and Б are dropped, and the lowercase б is kept.
        Assert.Equal("1 ?б", textFilter.RemoveCapitalLetters("А1 Б?б"));
        Assert.Equal("А1 Б", textFilter.RemoveSpecialChars("А1, Б!"));
    }
}
