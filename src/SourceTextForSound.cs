/*
 * Checks the three text sources on the form and marks them by background colour: red for a
 * selected source that is empty or has no character ConvertChar gives a nonzero length, white
 * otherwise. The Changed methods re-check a control whenever its text changes. The Select methods
 * run when a source is chosen: they turn the other sources white and reset the file label's font.
 * Play treats a checked red source as invalid and refuses to play it.
 */
using System.Drawing;
using System.Windows.Forms;

class SourceTextForSound
{
    ConvertChar convertChar;
    LoadOrSaveText loadOrSaveText;
    string textPlayLoad;

    RadioButton radioButtonInputLine1, radioButtonInputLine2, radioButtonInputLine3;
    ComboBox comboBoxInputLine1;
    TextBox textBoxInputLine2;
    Label labelLoadText;

    public SourceTextForSound(RadioButton inputRadioButtonInputLine1, RadioButton inputRadioButtonInputLine2, RadioButton inputRadioButtonInputLine3,
        ComboBox inputComboBoxInputLine1, TextBox inputTextBoxInputLine2, Label inputLabelLoadText)
    {
        radioButtonInputLine1 = inputRadioButtonInputLine1;
        radioButtonInputLine2 = inputRadioButtonInputLine2;
        radioButtonInputLine3 = inputRadioButtonInputLine3;
        comboBoxInputLine1 = inputComboBoxInputLine1;
        textBoxInputLine2 = inputTextBoxInputLine2;
        labelLoadText = inputLabelLoadText;

        convertChar = new ConvertChar();
        loadOrSaveText = new LoadOrSaveText();
    }

    /// <summary>
    /// Red when the text is empty or has no playable character; a single playable character is
    /// enough for white. An unselected source is forced white so it cannot block playing.
    /// </summary>
    public void ChangedComboBoxInputLine1()
    {
        if (radioButtonInputLine1.Checked == true)
        {
            if (comboBoxInputLine1.Text.Length == 0)
            {
                comboBoxInputLine1.BackColor = Color.Red;
            }
            else
            {
                // Scans the whole text; any one character with a nonzero length makes the input
                // legal.
                bool isInputLegal = false;
                for (int i = 0; i < comboBoxInputLine1.Text.Length; i++)
                    if (convertChar.GetLengthSymbol(comboBoxInputLine1.Text.Substring(i, 1), true, 0, 0) > 0)
                        isInputLegal = true;
                if (isInputLegal == true)
                    comboBoxInputLine1.BackColor = Color.White;
                else comboBoxInputLine1.BackColor = Color.Red;
            }
        }
        else comboBoxInputLine1.BackColor = Color.White;
    }
    /// <summary>
    /// Same rules for the free-text box.
    /// </summary>
    public void ChangedTextBoxInputLine2()
    {
        if (radioButtonInputLine2.Checked == true)
        {
            if (textBoxInputLine2.Text.Length == 0)
            {
                textBoxInputLine2.BackColor = Color.Red;
            }
            else
            {
                bool isInputLegal = false;
                for (int i = 0; i < textBoxInputLine2.Text.Length; i++)
                    if (convertChar.GetLengthSymbol(textBoxInputLine2.Text.Substring(i, 1), true, 0, 0) > 0)
                        isInputLegal = true;
                if (isInputLegal == true)
                    textBoxInputLine2.BackColor = Color.White;
                else textBoxInputLine2.BackColor = Color.Red;
            }
        }
        else textBoxInputLine2.BackColor = Color.White;
    }
    public void SelectRadioButtonInputLine1()
    {
        // Restores the label's default font, which a long file name may have shrunk.
        labelLoadText.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75f, System.Drawing.FontStyle.Regular,
                      System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        textBoxInputLine2.BackColor = Color.White;
        labelLoadText.BackColor = SystemColors.Control;
        // Same check as ChangedComboBoxInputLine1, without the radio test, because this source is
        // the one being selected.
        if (comboBoxInputLine1.Text.Length == 0)
        {
            comboBoxInputLine1.BackColor = Color.Red;
        }
        else
        {
            bool isInputLegal = false;
            for (int i = 0; i < comboBoxInputLine1.Text.Length; i++)
                if (convertChar.GetLengthSymbol(comboBoxInputLine1.Text.Substring(i, 1), true, 0, 0) > 0)
                    isInputLegal = true;
            if (isInputLegal == true)
                comboBoxInputLine1.BackColor = Color.White;
            else comboBoxInputLine1.BackColor = Color.Red;
        }
    }
    public void SelectRadioButtonInputLine2()
    {
        labelLoadText.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75f, System.Drawing.FontStyle.Regular,
                      System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        comboBoxInputLine1.BackColor = Color.White;
        labelLoadText.BackColor = SystemColors.Control;
        if (textBoxInputLine2.Text.Length == 0)
        {
            textBoxInputLine2.BackColor = Color.Red;
        }
        else
        {
            bool isInputLegal = false;
            for (int i = 0; i < textBoxInputLine2.Text.Length; i++)
                if (convertChar.GetLengthSymbol(textBoxInputLine2.Text.Substring(i, 1), true, 0, 0) > 0)
                    isInputLegal = true;
            if (isInputLegal == true)
                textBoxInputLine2.BackColor = Color.White;
            else textBoxInputLine2.BackColor = Color.Red;
        }
    }
    /// <summary>
    /// Loads a file only when the third source is selected, shows its name and returns its text. An
    /// empty string is returned when no file was picked, when the file is empty, or when the source
    /// is not selected.
    /// </summary>
    public string SelectRadioButtonInputLine3()
    {
        labelLoadText.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75f, System.Drawing.FontStyle.Regular,
                      System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        comboBoxInputLine1.BackColor = Color.White;
        textBoxInputLine2.BackColor = Color.White;
        string resultString;
        if (radioButtonInputLine3.Checked == true)            
        {
            textPlayLoad = loadOrSaveText.Load();
            labelLoadText.Text = loadOrSaveText.GetNameFileLoad();
            // An empty name means no file was picked.
            if (labelLoadText.Text.Length == 0)
            {
                labelLoadText.Text = "Файл не указан!";
                labelLoadText.BackColor = Color.Red;
                resultString = "";
            }
            else if (textPlayLoad.Length == 0)
            {
                labelLoadText.BackColor = Color.Red;
                labelLoadText.Text = "В ФАЙЛЕ НЕТ ДАННЫХ!";
                resultString = "";
            }
            else
            {
                // Names over 50 characters shrink to 750/length points: 75 characters give 10 pt,
                // and integer division keeps the size at most 14 pt.
                if (labelLoadText.Text.Length > 50)
                {
                    labelLoadText.Font = new System.Drawing.Font("Consolas", 750 / labelLoadText.Text.Length, System.Drawing.FontStyle.Regular,
                    System.Drawing.GraphicsUnit.Point, ((byte)(204)));
                }
                resultString = textPlayLoad;
            }
        }
        else
        {
            resultString = "";
        }
        return resultString;    
    }
}
