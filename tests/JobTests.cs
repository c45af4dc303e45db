// One short test a job of the game, through the example's scene and commands, then the rules,
// branches and error paths that the jobs rest on. The engine stand-in is shared: no parallel runs.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
    readonly StringWriter output = new StringWriter();

    public JobTests()
    {
        Console.SetOut(output);
    }

    void Load(localizeManager.LANGUAGE language = localizeManager.LANGUAGE.CN)
    {
        GameScene.Load(language);
    }

    /// <summary>Runs the commands and returns what they printed.</summary>
    string Run(params string[] commands)
    {
        output.GetStringBuilder().Clear();
        foreach (string command in commands)
        {
            GameScene.Command(command);
        }
        return output.ToString();
    }

    static T Get<T>(string name) => GameObject.Find(name).GetComponent<T>();

    [Fact]
    public void Localization_LabelsAndPermissionStringsInTheChosenLanguage_MissingKeyLoggedThenThrown()
    {
        Load(localizeManager.LANGUAGE.JPN);
        Assert.Equal("いらっしゃいませ", Get<Text>("title").text);
        Assert.Equal("許可する", Get<permissionChecker>("camera").allow);
        var manager = Get<localizeManager>("localizeManager");
        manager.currentLanguage = localizeManager.LANGUAGE.CN;
        Assert.Equal("允许", manager.GetString("許可する"));
        Assert.Equal("已购买", manager.GetString("STR_SHOP_ALREADY_BUY"));

        Run();
        Assert.Throws<KeyNotFoundException>(() => manager.GetString("STR_NONE"));
        Assert.Contains("ローカライズデータにキーがありません！ : STR_NONE", output.ToString());
    }
}
