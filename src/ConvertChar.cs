/// <summary>
/// The native character table: GetSymbol, GetLengthSymbol and GetLengthTIGs in Module1 take a
/// pointer to it.
/// </summary>
unsafe internal struct ConvertChar
{
    /// <summary>
    /// The one-character symbol of a key's UTF-16 code, or "" for a key with no Morse.
    /// </summary>
    public string GetSymbol(int key)
    {
        fixed (ConvertChar* self = &this)
        {
            return Module1.GetSymbol(self, key);
        }
    }

    /// <summary>
    /// The symbol's length in time units, gaps between its elements included; a space gives
    /// pause1, an underscore pause2, anything else with no Morse 0.
    /// </summary>
    public int GetLengthSymbol(string symbol, bool shortZero, int pause1, int pause2)
    {
        fixed (ConvertChar* self = &this)
        {
            return Module1.GetLengthSymbol(self, symbol, shortZero, pause1, pause2);
        }
    }

    /// <summary>
    /// The symbol's elements, 1 for a dot and 3 for a dash, ended by 0, in a new native buffer.
    /// </summary>
    public int* GetLengthTIGs(string symbol, bool shortZero)
    {
        fixed (ConvertChar* self = &this)
        {
            return Module1.GetLengthTIGs(self, symbol, shortZero);
        }
    }
}
