/// <summary>
/// The text entries of the loc table: an entry's value is its numeric loc id in Resources/Loc.txt.
/// </summary>
public enum KRLanguageType
{
}
