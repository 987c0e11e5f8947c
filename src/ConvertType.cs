/// <summary>
/// Converts between the texts of controls and settings records and the values they hold.
/// </summary>
unsafe internal class ConvertType
{
    public ConvertType()
    {
    }

    public int StrToInt(string text)
    {
        return System.Convert.ToInt32(text);
    }

    public bool StrToBool(string text)
    {
        return System.Convert.ToBoolean(text);
    }

    /// <summary>
    /// A native std::string record, its bytes read as UTF-8.
    /// </summary>
    public string StdStrToStr(std.af* text)
    {
        return new string(Module1.glq(text), 0, (int)Module1.glr(text), System.Text.Encoding.UTF8);
    }

    public void StrToStdStr(string text, std.af* result)
    {
        byte[] bytes = System.Text.Encoding.UTF8.GetBytes(text);
        fixed (byte* b = bytes)
        {
            Module1.AssignStdString(result, (sbyte*)b, bytes.Length);
        }
    }
}
