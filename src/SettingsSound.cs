/*
 * Reads the sound settings live from the window's NumericUpDown and ComboBox controls, converting
 * the text with ConvertType.StrToInt on every call; nothing is cached. The plain getters return
 * the numbers as entered, while the Considering methods and Speed(true) scale them by the chosen
 * unit. LastSettings.Write stores the unscaled numbers and the raw unit texts, so a saved file
 * keeps exactly what was typed.
 */
using System.Windows.Forms;

unsafe internal class SettingsSound
{
    ConvertType convertType;

    NumericUpDown numericUpDownLengthSound, numericUpDownSpeed, numericUpDownRepetition, numericUpDownPause1, numericUpDownPause2, numericUpDownFrequency, numericUpDownVolume;
    ComboBox comboBoxTypeLengthSound, comboBoxTypePause;

    public SettingsSound(NumericUpDown inputNumericUpDownLengthSound, NumericUpDown inputNumericUpDownSpeed, NumericUpDown inputNumericUpDownRepetition, NumericUpDown inputNumericUpDownPause1, NumericUpDown inputNumericUpDownPause2,
        NumericUpDown inputNumericUpDownFrequency, NumericUpDown inputNumericUpDownVolume, ComboBox inputComboBoxTypeLengthSound, ComboBox inputComboBoxTypePause)
    {
        numericUpDownLengthSound = inputNumericUpDownLengthSound;
        numericUpDownSpeed = inputNumericUpDownSpeed;
        numericUpDownRepetition = inputNumericUpDownRepetition;
        numericUpDownPause1 = inputNumericUpDownPause1;
        numericUpDownPause2 = inputNumericUpDownPause2;
        numericUpDownFrequency = inputNumericUpDownFrequency;
        numericUpDownVolume = inputNumericUpDownVolume;

        comboBoxTypeLengthSound = inputComboBoxTypeLengthSound;
        comboBoxTypePause = inputComboBoxTypePause;

        convertType = new ConvertType();
    }

    public int LengthSound()
    {
        return convertType.StrToInt(numericUpDownLengthSound.Text);
    }

    public int ConsideringTypeLengthSound()
    {
        // An empty unit box counts the same as "в группах", so a length of 4 becomes 20 in either
        // case.
        if (comboBoxTypeLengthSound.Text == "в группах" || comboBoxTypeLengthSound.Text == "")
        {
            return convertType.StrToInt(numericUpDownLengthSound.Text) * 5;
        }
        else
        {
            return convertType.StrToInt(numericUpDownLengthSound.Text);
        }
    }

    /// <summary>
    /// The speed is multiplied by 5 only when considerTypeLength is true and the unit is "в
    /// группах" or empty; Speed(false) returns the entered number unchanged.
    /// </summary>
    public int Speed(bool considerTypeLength)
    {
        if (comboBoxTypeLengthSound.Text == "в группах" || comboBoxTypeLengthSound.Text == "")
        {
            if (considerTypeLength)
            {
                return convertType.StrToInt(numericUpDownSpeed.Text) * 5;
            }
        }

        return convertType.StrToInt(numericUpDownSpeed.Text);       
    }

    public int Repetition()
    {
        return convertType.StrToInt(numericUpDownRepetition.Text);
    }

    public int Pause1()
    {
        return convertType.StrToInt(numericUpDownPause1.Text);
    }

    public int Pause2()
    {
        return convertType.StrToInt(numericUpDownPause2.Text);
    }

    public int ConsideringTypePause1()
    {
        // Under "в тире" each pause is multiplied by 3, so 2 becomes 6; any other text, including
        // an empty box, leaves the pause as entered.
        if (comboBoxTypePause.Text == "в тире")
        {
            return convertType.StrToInt(numericUpDownPause1.Text) * 3;
        }
        else
        {
            return convertType.StrToInt(numericUpDownPause1.Text); 
        }
    }

    public int ConsideringTypePause2()
    {
        if (comboBoxTypePause.Text == "в тире")
        {
            return convertType.StrToInt(numericUpDownPause2.Text) * 3;
        }
        else
        {
            return convertType.StrToInt(numericUpDownPause2.Text);
        }
    }

    public int Frequency()
    {
        return convertType.StrToInt(numericUpDownFrequency.Text);
    }

    public int Volume()
    {
        return convertType.StrToInt(numericUpDownVolume.Text);
    }


    /// <summary>
    /// Returns the raw box text, which is the form the settings file stores.
    /// </summary>
    public string TypeLengthSound()
    {
        return comboBoxTypeLengthSound.Text;
    }

    public string TypePause()
    {
        return comboBoxTypePause.Text;
    }    
}
