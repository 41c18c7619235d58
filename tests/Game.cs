using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine stand-in holds static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A fresh scene for one test, with its own PlayerPrefs file, started as the example starts it;
/// commands are typed as the player types them.
/// </summary>
public class Game : IDisposable
{
    public Scene oScene;
    public readonly string sPrefsFile = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");

    // What the stand-ins write for the page and the speakers, and the game's logs.
    public StringWriter swOut = new StringWriter();
    public StringWriter swLog = new StringWriter();

    private readonly TextWriter twOut = Console.Out;
    private readonly TextWriter twError = Console.Error;

    public Game()
    {
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Console.SetOut(swOut);
        Console.SetError(swLog);
        Start();
    }

    public GameManager oGame
    {
        get { return oScene.oGameManager; }
    }

    /// <summary>
    /// Starts the scene anew from the saved file, as a new start of the page does.
    /// </summary>
    public void Start()
    {
        // A page load starts the portal's static state afresh; a test process does not.
        foreach (string sProperty in new string[] { "Instance", "bConnected", "iUserId", "sGameAuthToken" })
        {
            PropertyInfo oProperty = typeof(KongregateAPIcalls).GetProperty(sProperty);
            oProperty.SetValue(null, oProperty.PropertyType.IsValueType ? Activator.CreateInstance(oProperty.PropertyType) : null);
        }
        PlayerPrefs.sFilePath = sPrefsFile;
        oScene = Scene.Build();
        Engine.Begin();
    }

    /// <summary>
    /// Saves as the host does on quit, then starts again.
    /// </summary>
    public void Restart()
    {
        PlayerPrefs.Save();
        Start();
    }

    public string Command(string sCommand)
    {
        return Program.Command(oScene, sCommand);
    }

    /// <summary>
    /// Commands that must each be carried out.
    /// </summary>
    public void Do(params string[] aCommands)
    {
        foreach (string sCommand in aCommands)
        {
            Assert.Equal(string.Empty, Command(sCommand));
        }
    }

    /// <summary>
    /// Leaves every robot unassigned, so that a summon's roll always picks the unassigned robots'
    /// demigod (DG-R-, a money bonus).
    /// </summary>
    public void UnassignAll(long lRobots)
    {
        foreach (Building oBuilding in oGame.aBuildings)
        {
            oBuilding.iRobotsAssigned = 0;
        }
        oGame.iUnassignedRobots = lRobots;
    }

    /// <summary>
    /// Summons the unassigned robots' demigod, then closes the popup and the map it opens.
    /// </summary>
    public void Summon(long lRobots)
    {
        UnassignAll(lRobots);
        Do("GetAIPopup", "SummonAIGod", "CloseAIPopup", "CloseMap");
    }

    public string Screen
    {
        get { return Program.Screen(oScene); }
    }

    /// <summary>
    /// The screen's line for the object at that path, or null when it is not shown.
    /// </summary>
    public string Line(string sPath)
    {
        return Screen.Split(Environment.NewLine).FirstOrDefault(s => s.StartsWith("Text " + sPath + ":")
            || s.StartsWith("Image " + sPath + ":") || s.StartsWith("Button " + sPath + " ["));
    }

    public T Field<T>(string sName)
    {
        return (T)PrivateField(sName).GetValue(oGame);
    }

    public void SetField(string sName, object oValue)
    {
        PrivateField(sName).SetValue(oGame, oValue);
    }

    private static FieldInfo PrivateField(string sName)
    {
        return typeof(GameManager).GetField(sName, BindingFlags.Instance | BindingFlags.NonPublic);
    }

    public void Dispose()
    {
        Console.SetOut(twOut);
        Console.SetError(twError);
        File.Delete(sPrefsFile);
    }
}
