using UnityEngine;
using System.IO;
using System.Collections.Generic;
using UnityEngine.UI;

/// <summary>
/// Fills both dropdowns at start. TranslateDoc reads their selected entries, so it needs both lists
/// to be filled and non-empty.
/// </summary>
public class AppController : MonoBehaviour
{
    private FileInfo[] allFilesInDir;
    private List<string> allLanguages;

    public Dropdown allFilesInDirUI;
    public Dropdown allLanguagesUI;

    void Start()
    {
        SetObjects();
        SetLanguages();
    }

    void Update()
    {

    }

    public void SetObjects()
    {
        // Get all file in directory
        DirectoryInfo directory = new DirectoryInfo(Application.dataPath + "/FichierATraduire");
        // Every file in the folder becomes an option, whatever its extension.
        allFilesInDir = directory.GetFiles();

        // Set all files for the dropDown

        List<Dropdown.OptionData> list = new List<Dropdown.OptionData>();
        foreach (FileInfo f in allFilesInDir)
        {
            list.Add(new Dropdown.OptionData(f.Name));
        }
        allFilesInDirUI.options = list;
    }

    public void SetLanguages()
    {
        // A Translator component must be on the same GameObject, or GetComponent returns null.
        allLanguages = this.gameObject.GetComponent<Translator>().SetLanguage();

        // Set all languages for the dropDown

        List<Dropdown.OptionData> list = new List<Dropdown.OptionData>();
        foreach (string s in allLanguages)
        {
            list.Add(new Dropdown.OptionData(s));
        }
        allLanguagesUI.options = list;
    }

    public void TranslateDoc()
    {
        string translatedText = "";
        string textToTranslate = "";

        // Recover the file's name what user wanna traduce
        string fileName = allFilesInDirUI.options[allFilesInDirUI.value].text;
        string nameOfFile = Path.GetFileNameWithoutExtension(fileName);
        string extenxionOfFile = Path.GetExtension(fileName);

        // Recover the language that user wants to translate
        string nameOfLanguage = allLanguagesUI.options[allLanguagesUI.value].text;

        // Read what's contained in the file user wants to translaters
        using (StreamReader streamReader = new StreamReader(Application.dataPath + "/FichierATraduire/" + fileName))
        {
            textToTranslate = streamReader.ReadToEnd();
        }

        // Translate the text of the file
        translatedText = this.gameObject.GetComponent<Translator>().Traduct(nameOfLanguage, textToTranslate);

        // Create a file with what we have the wnat to translate
        File.WriteAllText(Application.dataPath + "/FichierTraduit/" + nameOfFile + "_" + nameOfLanguage + extenxionOfFile, translatedText);
    }
}
