/// <summary>
/// Stores settings records as a native array with a 32-byte stride, indexed by setting number.
/// </summary>
unsafe internal class LastSettings
{
    ConvertType convertType;
    SettingsSound settingsSound;

    int nSettings;
    std.af* textSettings;
    bool* testComparison;
    bool lastSettingsIsOpen;
    int nReadLastSettings;
    std.af* stringLastSettings;

    public int GetNSettings()
    {
        return nSettings;
    }

    public std.af* GetTextSettings()
    {
        return textSettings;
    }

    public bool* GetTestComparison()
    {
        return testComparison;
    }

    public bool GetLastSettingsIsOpen()
    {
        return lastSettingsIsOpen;
    }

    public std.af* GetStringLastSettings()
    {
        return stringLastSettings;
    }

    public int GetNReadLastSettings()
    {
        return nReadLastSettings;
    }

    public bool CheckTestComparison()
    {
        for (int c = 0; c < nSettings; c++)
        {
            // A mismatch fails only for entries whose comparison flag byte equals 1.
            if (*(byte*)(testComparison + c) == 1 && Module1.hic((std.af*)((byte*)textSettings + c * 32), (std.af*)((byte*)stringLastSettings + c * 32)))
            {
                return false;
            }
        }

        return true;
    }

    public bool CheckMarkStartEnd()
    {
        // Records 42 and 46 must begin with '_'. These are start and end markers, so the array
        // must hold at least 47 records.
        if (*Module1.heg((std.af*)((byte*)stringLastSettings + 42 * 32), 0) != '_')
        {
            return false;
        }
        else if (*Module1.heg((std.af*)((byte*)stringLastSettings + 46 * 32), 0) != '_')
        {
            return false;
        }
        else
        {
            return true;
        }
    }
}
