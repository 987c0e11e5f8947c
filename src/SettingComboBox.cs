/*
 * Keeps the ComboBox passed at construction together with its own ConvertType instance.
 */
using System.Windows.Forms;

unsafe internal class SettingComboBox
{
    ConvertType convertType;
    ComboBox comboBoxInputLine1;
    
    public SettingComboBox(ComboBox inputComboBoxInputLine1)
    {
        comboBoxInputLine1 = inputComboBoxInputLine1;

        convertType = new ConvertType();
    }
}
