/// <summary>
/// Pairs a language name with text; Translator matches name, substitutes text.
/// </summary>
[System.Serializable]
public class TextLanguage
{
    public string language;
    public string texte;

    public TextLanguage(string language, string texte)
    {
        this.language = language;
        this.texte = texte;
    }
}
