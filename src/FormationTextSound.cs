/// <summary>
/// Formation starts from an empty string and appends nothing, then returns it.
/// </summary>
unsafe internal class FormationTextSound
{
    public FormationTextSound()
    {
    }

    public string Formation()
    {
        string text = "";

        return text;
    }
}
