using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host's part: builds the scene, starts it, and lets a person play in a terminal by typing the
/// names of the buttons' methods. The screen is printed after each command; logs go to standard
/// error.
/// </summary>
public static class Program
{
    // The colours that the game gives its texts, by name.
    private static readonly Dictionary<Color, string> aColourNames = new Dictionary<Color, string>
    {
        { Color.red, "red" }, { Color.green, "green" }, { Color.blue, "blue" }
    };

    private const string sHelp = "Type a button's method name (as listed in brackets), wait SECONDS, send OBJECT METHOD [ARG], point X Y, or quit.";

    public static void Main()
    {
        Scene oScene = Scene.Build();
        Engine.Begin();
        Console.WriteLine(sHelp);
        Console.Write(Screen(oScene));
        string sLine;
        while ((sLine = Console.ReadLine()) != null && sLine.Trim() != "quit")
        {
            string sAnswer = Command(oScene, sLine);
            if (sAnswer.Length > 0)
            {
                Console.WriteLine(sAnswer);
            }
            Console.Write(Screen(oScene));
        }
        // Unity writes PlayerPrefs when the game closes, so the next start finds the saved game.
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Carries out one typed command; the answer is empty when there is nothing to say.
    /// </summary>
    public static string Command(Scene oScene, string sLine)
    {
        string[] aWords = sLine.Trim().Split(' ', 4, StringSplitOptions.RemoveEmptyEntries);
        if (aWords.Length == 0)
        {
            return string.Empty;
        }
        if (aWords[0] == "wait" && aWords.Length == 2 && float.TryParse(aWords[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float fSeconds))
        {
            Engine.Wait(fSeconds);
            return string.Empty;
        }
        if (aWords[0] == "send" && aWords.Length >= 3)
        {
            // The way the web page answers the portal's API, and the way the pointer reaches an object.
            GameObject oTarget = Engine.aObjects.Find(o => o.name == aWords[1]);
            if (oTarget == null)
            {
                return "There is no object named " + aWords[1] + ".";
            }
            if (aWords.Length == 4)
            {
                oTarget.SendMessage(aWords[2], aWords[3]);
            }
            else
            {
                oTarget.SendMessage(aWords[2]);
            }
            return string.Empty;
        }
        if (aWords[0] == "point" && aWords.Length == 3
            && float.TryParse(aWords[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float fX)
            && float.TryParse(aWords[2], NumberStyles.Float, CultureInfo.InvariantCulture, out float fY))
        {
            Input.mousePosition = new Vector3(fX, fY, 0);
            Engine.DrawGUI();
            return string.Empty;
        }
        if (aWords.Length == 1 && oScene.aButtons.TryGetValue(aWords[0], out Button buttTyped))
        {
            return Engine.Click(buttTyped) ? string.Empty : aWords[0] + " is not clickable now.";
        }
        return "Unknown command: " + sLine.Trim() + ". " + sHelp;
    }

    /// <summary>
    /// Every active Text, Image and Button, under the name of the canvas that holds it, then the
    /// IMGUI controls of the last OnGUI pass; one line each.
    /// </summary>
    public static string Screen(Scene oScene)
    {
        StringBuilder sbScreen = new StringBuilder();
        foreach (GameObject oRoot in Engine.aObjects.Where(o => o.transform.parent == null && o.activeSelf))
        {
            List<string> aLines = new List<string>();
            foreach (Transform oChild in oRoot.transform)
            {
                AddLines(oScene, oChild.gameObject, string.Empty, aLines);
            }
            if (aLines.Count > 0)
            {
                sbScreen.AppendLine("== " + oRoot.name);
                aLines.ForEach(s => sbScreen.AppendLine(s));
            }
        }
        if (GUI.aControls.Count > 0)
        {
            sbScreen.AppendLine("== GUI");
            GUI.aControls.ForEach(s => sbScreen.AppendLine(s));
        }
        return sbScreen.ToString();
    }

    private static void AddLines(Scene oScene, GameObject oObject, string sPath, List<string> aLines)
    {
        if (!oObject.activeSelf)
        {
            return;
        }
        string sName = sPath + oObject.name;
        Text tText = oObject.GetComponent<Text>();
        Image imgImage = oObject.GetComponent<Image>();
        Button buttButton = oObject.GetComponent<Button>();
        float fAngle = oObject.transform.eulerAngles.z;
        string sAngle = fAngle == 0 ? string.Empty : ", angle " + fAngle.ToString("0.##", CultureInfo.InvariantCulture);
        if (tText != null && tText.enabled)
        {
            aLines.Add("Text " + sName + ": " + tText.text.Replace("\r\n", " / ").Replace("\n", " / ")
                + (aColourNames.TryGetValue(tText.color, out string sColour) ? ", in " + sColour : string.Empty) + sAngle);
        }
        if (buttButton != null)
        {
            // A button's own image is shown on its line, and only when it holds art.
            string sMethod = oScene.aButtons.First(o => o.Value == buttButton).Key;
            aLines.Add("Button " + sName + " [" + sMethod + "]: " + (buttButton.interactable ? "clickable" : "not clickable")
                + (imgImage.sprite == null ? string.Empty : ", " + imgImage.sprite.name) + sAngle);
        }
        else if (imgImage != null && imgImage.enabled)
        {
            aLines.Add("Image " + sName + ": " + (imgImage.sprite == null ? "none" : imgImage.sprite.name)
                + ", fill " + imgImage.fillAmount.ToString("0.##", CultureInfo.InvariantCulture) + sAngle);
        }
        foreach (Transform oChild in oObject.transform)
        {
            AddLines(oScene, oChild.gameObject, sName + "/", aLines);
        }
    }
}
