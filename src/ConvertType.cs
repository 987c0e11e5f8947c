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
    public string StdStrToStr(std.basic_string* text)
    {
        return new string(Module1.c_str(text), 0, (int)Module1.size(text), System.Text.Encoding.UTF8);
    }

    public void StrToStdStr(string text, std.basic_string* result)
    {
        byte[] bytes = System.Text.Encoding.UTF8.GetBytes(text);
        fixed (byte* b = bytes)
        {
            Module1.AssignStdString(result, (sbyte*)b, bytes.Length);
        }
    }
}
