using System.Windows.Forms;

/// <summary>
/// The file name stays null until it is assigned.
/// </summary>
unsafe internal class LoadOrSaveText
{
    TextFilter textFilter;
    ConvertTextOnGroups convertTextOnGroups;
    ConvertType convertType;

    string nameFileLoad;

    public LoadOrSaveText()
    {
        textFilter = new TextFilter();
        convertTextOnGroups = new ConvertTextOnGroups();
        convertType = new ConvertType();
    }

    /// <summary>
    /// Asks for a file and returns its text; when none is chosen, the name and the text are "".
    /// </summary>
    public string Load()
    {
        OpenFileDialog openFileDialog = new OpenFileDialog();
        openFileDialog.Filter = "Текстовые файлы (*.txt)|*.txt|Все файлы (*.*)|*.*";
        if (openFileDialog.ShowDialog() == DialogResult.OK)
        {
            nameFileLoad = openFileDialog.FileName;
            return System.IO.File.ReadAllText(nameFileLoad);
        }
        nameFileLoad = "";
        return "";
    }

    public string GetNameFileLoad()
    {
        return nameFileLoad;
    }
}
