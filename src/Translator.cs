using UnityEngine;
using System.IO;
using System.Collections.Generic;

public class Translator : MonoBehaviour
{
    // The library
    Library[] textTranslater;
    
    void Start()
    {

    }

    void Update()
    {

    }

    /// <summary>
    /// Deserializes the json file
    /// </summary>
    private void Deserialize()
    {
        // Reloaded on every translation, so edits to Library.json apply without restarting.
        using (StreamReader streamReader = new StreamReader(Application.dataPath + "/Library.json"))
        {
            string json = streamReader.ReadToEnd();
            textTranslater = JsonHelper.FromJson<Library>(json);
        }
    }

    /// <summary>
    /// Set language in the library in order to set it into the dropDown
    /// </summary>
    /// <returns></returns>
    public List<string> SetLanguage()
    {
        List<string> allLanguages = new List<string>();

        using (StreamReader streamReader = new StreamReader(Application.dataPath + "/Library.json"))
        {
            string json = streamReader.ReadToEnd();
            textTranslater = JsonHelper.FromJson<Library>(json);

            // Each language is listed once, in the order it first appears in the file.
            foreach (Library lib in textTranslater)
            {
                foreach (TextLanguage textLanguage in lib.allText)
                {
                    // If there isn't already this language we add it
                    if (!allLanguages.Contains(textLanguage.language))
                    {
                        allLanguages.Add(textLanguage.language);
                    }
                }
            }
        }

        return allLanguages;
    }

    /// <summary>
    /// Translate a text for another language
    /// </summary>
    /// <param name="language"></param>
    /// <param name="textToTranslate"></param>
    /// <returns></returns>
    public string Traduct(string language, string textToTranslate)
    {
        // Reads the file again instead of relying on the copy loaded by SetLanguage.
        Deserialize();

        // Create a variable in which we are gonna the translated text
        string translatedText = textToTranslate;

        // Iterate on all elements in the library
        foreach (Library lib in textTranslater)
        {
            // Iterate on all elements for eache language
            foreach (TextLanguage textLanguage in lib.allText)
            {
                // Check if this language is the one user wanted
                if (language == textLanguage.language)
                {
                    // Recover the tranel translation
                    string textTranslatedWithWhichLanguage = textLanguage.texte;

                    // Then iterate on this library
                    foreach (TextLanguage text in lib.allText)
                    {
                        // Translate the word
                        translatedText = translatedText.Replace(text.texte, textTranslatedWithWhichLanguage);
                    }

                    // Stop the loop
                    break;
                }
            }
        }

        // Text that matches no phrase is returned unchanged.
        return translatedText;
    }
}
