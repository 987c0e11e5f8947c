/// <summary>
/// Has no fields and an empty constructor, so creating one sets nothing up.
/// </summary>
unsafe internal class ConvertTextOnGroups
{
    public ConvertTextOnGroups()
    {
    }
}
