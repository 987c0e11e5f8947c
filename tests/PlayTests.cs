/*
 * Drives SoundPlay.Play through a test Window and checks the returned text, the samples written,
 * the character times and the refusals. Expected sample counts are built from Units, which sums
 * each character's length plus one pause1 gap, multiplied by window.Time, the samples in one unit.
 */
using System.Linq;
using Xunit;

/// <summary>
/// SoundPlay.Play as the window calls it: what it returns and how many samples it writes.
/// </summary>
public unsafe class PlayTests
{
    static int Units(string symbols, int pause1)
    {
        ConvertChar convertChar = new ConvertChar();
        // Each character adds its length and then a pause1 gap; with pause1 = 3, "ЕТ" gives (1 +
        // 3) + (3 + 3) = 10 units.
        return symbols.Sum(c => convertChar.GetLengthSymbol(c.ToString(), false, pause1, 7) + pause1);
    }

    /// <summary>
    /// Character times are whole milliseconds.
    /// </summary>
    static void Near(int expected, int actual) => Assert.InRange(actual, expected - 1, expected + 1);

    [Fact]
    public void RandomPoolPlaysItsCountOfCharactersFromThePool()
    {
        using (Window window = new Window())
        {
            // The random pool skips %, so only Е and Т are drawn, ten characters in all.
            string played = window.Play(1, "Е%Т");
            Assert.Equal(10, played.Length);
            Assert.All(played, c => Assert.Contains(c, "ЕТ"));
            Assert.Equal(Units(played, 3) * window.Time, window.soundPlay.GetLengthSoundInSampleRate());
            // At least one sample in the first unit leaves the 130 midline, so sound starts at
            // once.
            Assert.NotEqual(130, Enumerable.Range(0, window.Time).Max(i => window.buf[i]));
        }
    }

    [Fact]
    public void TypedTextPlaysEveryCharacterWithWordGaps()
    {
        using (Window window = new Window())
        {
            // The newline and % are dropped; spaces stay in the shown text and are measured as "_"
            // gaps.
            Assert.Equal(" Е Т А", window.Play(2, " Е Т\r\nА%"));
            Assert.Equal(Units("_Е_Т_А", 3) * window.Time, window.soundPlay.GetLengthSoundInSampleRate());
            // A leading gap holds the midline: there is no sample before it.
            Assert.Equal(130, window.buf[0]);
        }
    }

    [Fact]
    public void FileTextPlaysEveryCharacter()
    {
        using (Window window = new Window())
        {
            Assert.Equal("СОС", window.Play(3, "СОС"));
            Assert.Equal(Units("СОС", 3) * window.Time, window.soundPlay.GetLengthSoundInSampleRate());
        }
    }

    [Fact]
    public void GroupsOfFiveEndWithPause2()
    {
        using (Window window = new Window())
        {
            Assert.Equal("ЕЕЕЕЕЕЕЕЕЕ", window.Play(1, "Е", groups: true));
            // Ten 1-unit dots and ten gaps make the total, where the gaps after the fifth and
            // tenth characters are pause2 (7) and the other eight are pause1 (3).
            Assert.Equal((10 + 8 * 3 + 2 * 7) * window.Time, window.soundPlay.GetLengthSoundInSampleRate());
            // Times are in milliseconds, units × Time × 1000 / 22050; within a group, one dot plus
            // pause1 is 4 units.
            Near((1 + 3) * window.Time * 1000 / 22050, window.timeSymbol[4] - window.timeSymbol[3]);
            Near((1 + 7) * window.Time * 1000 / 22050, window.timeSymbol[5] - window.timeSymbol[4]);
        }
    }

    [Fact]
    public void RepetitionsFollowEachCharacterAfterPause1()
    {
        using (Window window = new Window())
        {
            window.lengthSound.Value = 2;
            window.repetition.Value = 3;
            Assert.Equal("ТТ", window.Play(1, "Т"));
            // Each shown Т sounds 3 times with two pause1 gaps between and one after: 3·3 + 2·3 +
            // 3 = 18 units, and two of them give 36.
            Assert.Equal(2 * (3 * 3 + 2 * 3 + 3) * window.Time, window.soundPlay.GetLengthSoundInSampleRate());
        }
    }

    [Fact]
    public void MarkersPlayBeforeAndAfterTheTextAndAreNotShown()
    {
        using (Window window = new Window())
        {
            window.lengthSound.Value = 1;
            Assert.Equal("Е", window.Play(1, "Е", markStart: "Т", markEnd: "Т"));
            // The total is the start Т (3) and pause1 (3), the Е (1) and pause1 (3), then the end
            // Т (3) and pause1 (3): 16 units.
            Assert.Equal((3 + 3 + 1 + 3 + 3 + 3) * window.Time, window.soundPlay.GetLengthSoundInSampleRate());
            // The start marker's dash sounds at once; the text's dot starts after it and pause1.
            Near(6 * window.Time * 1000 / 22050, window.timeSymbol[0]);
            Assert.NotEqual(130, Enumerable.Range(0, window.Time).Max(i => window.buf[i]));
        }
    }

    [Fact]
    public void UnplayableInputsAreRefusedWithAMessage()
    {
        using (Window window = new Window())
        {
            string played = null;
            // A red source is refused with exactly one message and an empty result.
            Assert.Equal(1, Window.CountMessages(() => played = window.Play(2, "%", red: true)));
            Assert.Equal("", played);
            // When repetition is banned, text with a repeated character is refused the same way.
            Assert.Equal(1, Window.CountMessages(() => played = window.Play(1, "ЕЕ", repetitionBan: true)));
            Assert.Equal("", played);
        }
    }

    [Fact]
    public void MoreThanTheBufferHoldsIsRefused()
    {
        // Built with 22050, the window has room for few enough samples that each case below
        // overflows it.
        using (Window window = new Window(22050))
        {
            string played = null;
            // A hundred characters cannot fit.
            window.lengthSound.Value = 100;
            Assert.Equal(1, Window.CountMessages(() => played = window.Play(1, "ЕТ")));
            Assert.Equal("", played);
            window.lengthSound.Value = 1;
            // A long start marker alone overflows, although the text is a single dot.
            Assert.Equal(1, Window.CountMessages(() => played = window.Play(1, "Е", markStart: "00000")));
            Assert.Equal("", played);
            // The first copy fits, its nine repetitions do not.
            window.repetition.Value = 10;
            Assert.Equal(1, Window.CountMessages(() => played = window.Play(1, "Т")));
            Assert.Equal("", played);
            // The last dash of the end marker fits, the pause1 gap after it does not.
            window.repetition.Value = 1;
            Assert.Equal(1, Window.CountMessages(() => played = window.Play(1, "Е", markEnd: "ТТТТ")));
            Assert.Equal("", played);
            Assert.True(window.GuardKept);
        }
    }
}
