/*
 * Holds one entry's texts in each language, swapped together during translation.
 */
using System.Collections.Generic;

[System.Serializable]
public class Library
{
    public List<TextLanguage> allText;

    public Library(List<TextLanguage> allText)
    {
        this.allText = allText;
    }
}
