/*
 * These tests build a temporary Assets folder holding a phrase library and two files to translate.
 * Each test then runs AppController's private Start through reflection, with a Translator on the
 * same GameObject. They pick dropdown options by index, call TranslateDoc, and check the file it
 * writes under FichierTraduit.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Each test fills a temp Assets folder and starts AppController and Translator on one GameObject, as the scene does.
/// </summary>
public class AppControllerTests : IDisposable
{
    private const string Library =
        "[{\"allText\":[{\"language\":\"French\",\"texte\":\"Bonjour\"},{\"language\":\"English\",\"texte\":\"Hello\"}]},"
        + "{\"allText\":[{\"language\":\"English\",\"texte\":\"Thank you\"},{\"language\":\"Spanish\",\"texte\":\"Gracias\"},{\"language\":\"French\",\"texte\":\"Merci\"}]}]";

    /// <summary>
    /// xUnit builds a new instance for each test, so each test gets its own temp folder. Dispose
    /// deletes it.
    /// </summary>
    private readonly string assets = Directory.CreateTempSubdirectory().FullName;
    private readonly AppController appController;

    public AppControllerTests()
    {
        // Application.dataPath is static, so it has to point here before Start reads from it.
        Application.dataPath = assets;
        Directory.CreateDirectory(assets + "/FichierATraduire");
        Directory.CreateDirectory(assets + "/FichierTraduit");
        File.WriteAllText(assets + "/Library.json", Library);
        File.WriteAllText(assets + "/FichierATraduire/letter.txt", "Hello Bob, Gracias. Goodbye");
        // An empty file, so the listing test also covers a file with no text.
        File.WriteAllText(assets + "/FichierATraduire/notes.md", "");

        GameObject gameObject = new GameObject();
        gameObject.AddComponent<Translator>();
        appController = gameObject.AddComponent<AppController>();
        appController.allFilesInDirUI = new Dropdown();
        appController.allLanguagesUI = new Dropdown();
        // Start is private, so it is invoked by name, as Unity does.
        typeof(AppController).GetMethod("Start", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(appController, null);
    }

    public void Dispose()
    {
        Directory.Delete(assets, true);
    }

    [Fact]
    public void StartListsEveryFileToTranslate()
    {
        Assert.Equal(new[] { "letter.txt", "notes.md" }, appController.allFilesInDirUI.options.Select(o => o.text).OrderBy(t => t));
    }

    [Fact]
    public void StartListsEachLanguageOnceInOrderOfFirstAppearance()
    {
        // French comes first in group one, English next, and Spanish only in group two.
        Assert.Equal(new[] { "French", "English", "Spanish" }, appController.allLanguagesUI.options.Select(o => o.text));
    }

    [Fact]
    public void TranslateDocWritesEveryKnownPhraseInTheChosenLanguage()
    {
        // Hello is found in group one and becomes Bonjour. Gracias is found in group two and
        // becomes Merci. Goodbye is in no group, so it stays.
        Assert.Equal("Bonjour Bob, Merci. Goodbye", Translate("French"));
    }

    [Fact]
    public void TranslateDocLeavesAPhraseWhoseGroupLacksTheLanguage()
    {
        // Group one has no Spanish, so Hello stays as it is.
        Assert.Equal("Hello Bob, Gracias. Goodbye", Translate("Spanish"));
    }

    [Fact]
    public void TranslateDocReadsPhrasesAddedToLibraryAfterStart()
    {
        // TrimEnd drops only the final ']', since the '}' before it stops the trim. The new group
        // is then appended inside the array.
        File.WriteAllText(assets + "/Library.json", Library.TrimEnd(']')
            + ",{\"allText\":[{\"language\":\"English\",\"texte\":\"Goodbye\"},{\"language\":\"French\",\"texte\":\"Au revoir\"}]}]");

        Assert.Equal("Bonjour Bob, Merci. Au revoir", Translate("French"));
    }

    /// <summary>
    /// "letter" has no dot, so it gives "letter_French". "letter.txt.meta" splits at its last dot
    /// and gives "letter.txt_French.meta".
    /// </summary>
    [Theory]
    [InlineData("letter", "letter_French")]
    [InlineData("letter.txt.meta", "letter.txt_French.meta")]
    public void TranslateDocKeepsTheNameUpToTheLastDot(string file, string translated)
    {
        File.WriteAllText(assets + "/FichierATraduire/" + file, "Hello");
        // The test expects SetObjects to relist the files. Without that, FindIndex would give -1
        // for the new file.
        appController.SetObjects();
        appController.allFilesInDirUI.value = appController.allFilesInDirUI.options.FindIndex(o => o.text == file);
        appController.TranslateDoc();

        Assert.Equal("Bonjour", File.ReadAllText(assets + "/FichierTraduit/" + translated));
    }

    /// <summary>
    /// Selects letter.txt and the language as a user would, clicks Translate and reads the file written.
    /// </summary>
    private string Translate(string language)
    {
        appController.allFilesInDirUI.value = appController.allFilesInDirUI.options.FindIndex(o => o.text == "letter.txt");
        appController.allLanguagesUI.value = appController.allLanguagesUI.options.FindIndex(o => o.text == language);
        appController.TranslateDoc();
        return File.ReadAllText(assets + "/FichierTraduit/letter_" + language + ".txt");
    }
}
