// Does Unity's part, as the scene would: one GameObject with Translator and AppController,
// two Dropdowns, Start, and the Translate button.
// No arguments: lists the files and the languages. <file> <language>: translates that file.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

GameObject gameObject = new GameObject();
gameObject.AddComponent<Translator>();
AppController appController = gameObject.AddComponent<AppController>();
appController.allFilesInDirUI = new Dropdown();
appController.allLanguagesUI = new Dropdown();
// Start is private: Unity finds it by name.
typeof(AppController).GetMethod("Start", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(appController, null);

if (args.Length == 0)
{
    Console.WriteLine("Files:\n  " + Options(appController.allFilesInDirUI, "\n  "));
    Console.WriteLine("Languages:\n  " + Options(appController.allLanguagesUI, "\n  "));
    return 0;
}
if (args.Length != 2)
{
    Console.Error.WriteLine("usage: [<file> <language>]");
    return 2;
}
if (!Select(appController.allFilesInDirUI, args[0], "files") || !Select(appController.allLanguagesUI, args[1], "languages"))
{
    return 1;
}

// The Translate button.
appController.TranslateDoc();
Console.WriteLine(new DirectoryInfo(Application.dataPath + "/FichierTraduit").GetFiles().OrderBy(f => f.LastWriteTimeUtc).Last().FullName);
return 0;

static string Options(Dropdown dropdown, string separator)
{
    return string.Join(separator, dropdown.options.Select(o => o.text));
}

static bool Select(Dropdown dropdown, string text, string what)
{
    dropdown.value = dropdown.options.FindIndex(o => o.text == text);
    if (dropdown.value < 0)
    {
        Console.Error.WriteLine(text + " is not among the " + what + ": " + Options(dropdown, ", "));
    }
    return dropdown.value >= 0;
}
