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

    public string GetNameFileLoad()
    {
        return nameFileLoad;
    }
}
