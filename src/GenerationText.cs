/// <summary>
/// Builds a string of number characters after seeding from the current time. Each character is
/// drawn independently from preparationOriginalText at position rand() % Length, so repeats are
/// allowed.
/// </summary>
unsafe internal class GenerationText
{
    public GenerationText()
    {
    }
    public string Generated(string preparationOriginalText, int number, string typeLength)
    {
        string text = "";

        Module1.srand((uint)Module1.time(0));

        // Under "групп" the count is in units of five characters, so 3 becomes 15.
        if (typeLength == "групп")
        {
            number *= 5;
        }

        for (int c = 0; c < number; c++)
        {
            text += preparationOriginalText.Substring(Module1.rand() % preparationOriginalText.Length, 1);
        }

        return text;
    }
}
