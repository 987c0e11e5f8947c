/// <summary>
/// Stores settings records as a native array with a 32-byte stride, indexed by setting number.
/// </summary>
unsafe internal class LastSettings
{
    ConvertType convertType;
    SettingsSound settingsSound;

    int nSettings;
    std.basic_string* textSettings;
    bool* testComparison;
    bool lastSettingsIsOpen;
    int nReadLastSettings;
    std.basic_string* stringLastSettings;
    string nameFile;

    /// <summary>
    /// Record 0 is the title, then each setting takes a label and a value; the start marker's
    /// value is record 42 and the end marker's record 46.
    /// </summary>
    static readonly string[] labels = { "Длина текста", "Единицы длины", "Скорость", "Повторения", "Пауза между знаками",
        "Пауза между словами", "Единицы пауз", "Частота", "Громкость", "Форма сигнала", "Положение ползунка", "Нарастание",
        "Спад", "Короткий ноль", "Без повторов", "Группы по пять", "Случайные символы", "Свой текст", "Текст из файла",
        "Набор символов", "Начальная комбинация", "Начальная комбинация включена", "Конечная комбинация",
        "Конечная комбинация включена" };

    /// <summary>
    /// Reads the settings file, one record a line, when it can be opened.
    /// </summary>
    public LastSettings(SettingsSound inputSettingsSound, string inputNameFile)
    {
        settingsSound = inputSettingsSound;
        nameFile = inputNameFile;
        convertType = new ConvertType();

        nSettings = 1 + 2 * labels.Length;
        textSettings = NewRecords(nSettings);
        testComparison = (bool*)Module1.@new((uint)nSettings);
        convertType.StrToStdStr("Настройки тренажёра азбуки Морзе", textSettings);
        testComparison[0] = true;
        for (int c = 0; c < labels.Length; c++)
        {
            convertType.StrToStdStr(labels[c], textSettings + 2 * c + 1);
            testComparison[2 * c + 1] = true;
            testComparison[2 * c + 2] = false;
        }

        string[] lines = new string[0];
        lastSettingsIsOpen = System.IO.File.Exists(nameFile);
        if (lastSettingsIsOpen)
        {
            lines = System.IO.File.ReadAllLines(nameFile);
        }
        nReadLastSettings = lines.Length;
        stringLastSettings = NewRecords(nReadLastSettings);
        for (int c = 0; c < nReadLastSettings; c++)
        {
            convertType.StrToStdStr(lines[c], stringLastSettings + c);
        }
    }

    /// <summary>
    /// n empty std::string records.
    /// </summary>
    static std.basic_string* NewRecords(int n)
    {
        std.basic_string* records = (std.basic_string*)Module1.@new((uint)(n * sizeof(std.basic_string)));
        for (int c = 0; c < n; c++)
        {
            records[c] = default;
        }
        return records;
    }

    /// <summary>
    /// The value of a setting, in the order of labels, as the file holds it.
    /// </summary>
    public string GetValue(int setting)
    {
        return convertType.StdStrToStr(stringLastSettings + 2 * setting + 2);
    }

    /// <summary>
    /// Writes the current settings in the layout that is read: the sound settings from
    /// settingsSound, the rest as the window passes them.
    /// </summary>
    public void Write(int typeGraph, int trackBarValue, int volumeRise, int volumeDecline,
        bool checkShortZero, bool checkRepetitionInText, bool checkDivideTextIntoGroups,
        bool checkInputLine1, bool checkInputLine2, bool checkInputLine3, string textInputLine1,
        string markStart, bool checkMarkStart, string markEnd, bool checkMarkEnd)
    {
        object[] values = { settingsSound.LengthSound(), settingsSound.TypeLengthSound(), settingsSound.Speed(false),
            settingsSound.Repetition(), settingsSound.Pause1(), settingsSound.Pause2(), settingsSound.TypePause(),
            settingsSound.Frequency(), settingsSound.Volume(), typeGraph, trackBarValue, volumeRise, volumeDecline,
            checkShortZero, checkRepetitionInText, checkDivideTextIntoGroups, checkInputLine1, checkInputLine2, checkInputLine3,
            textInputLine1, "_" + markStart, checkMarkStart, "_" + markEnd, checkMarkEnd };
        string[] lines = new string[nSettings];
        for (int c = 0; c < nSettings; c++)
        {
            // The title and the labels are the records that a read file is compared with.
            lines[c] = testComparison[c] ? convertType.StdStrToStr(textSettings + c)
                : System.Convert.ToString(values[c / 2 - 1]);
        }
        System.IO.File.WriteAllLines(nameFile, lines);
    }

    public int GetNSettings()
    {
        return nSettings;
    }

    public std.basic_string* GetTextSettings()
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

    public std.basic_string* GetStringLastSettings()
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
            // A mismatch fails only for the entries flagged for comparison.
            if (testComparison[c] && Module1.op_Inequality(textSettings + c, stringLastSettings + c))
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
        if (*Module1.CharAt(stringLastSettings + 42, 0) != '_')
        {
            return false;
        }
        else if (*Module1.CharAt(stringLastSettings + 46, 0) != '_')
        {
            return false;
        }
        else
        {
            return true;
        }
    }
}
