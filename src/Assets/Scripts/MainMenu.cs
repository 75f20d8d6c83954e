using UnityEngine;
using UnityEngine.SceneManagement;
using System.Net;

/// <summary>
/// The flags are static, so load and isFirstSave keep the values set here across the scene load.
/// </summary>
public class MainMenu : MonoBehaviour {
    public static bool load;
    public static bool firstTime;
    public static bool isFirstSave;
    public GUIStyle mainMenuHT;
    public GUIStyle mainMenuButton, mainMenuSmallButton, mainMenuButtonDisabled;
    public GUIStyle company;
    public GUIStyle version, nua;
    public bool IsAnUpdate;
    void Start()
    {
        // GetInt returns 0 for a missing key, so a fresh install, or any stored value other than
        // 1, counts as a first run.
        int FirstTime = PlayerPrefs.GetInt("FirstTime");
        if (FirstTime == 1) //Is not the first time in the game
        {
            firstTime = false;
        }
        else //Is the first time in the game
        {
            firstTime = true;
        }

        //Webrequest !
        HttpWebRequest req = (HttpWebRequest)WebRequest.Create("http://updates.example/latest");
        req.Method = "HEAD";
        req.BeginGetResponse(result => //Answered off the main thread, so a slow network doesn't freeze the menu
        {
            try
            {
                HttpWebResponse resp = (HttpWebResponse)req.EndGetResponse(result);
                // Only a 200 reply counts; error codes throw into the catch and leave IsAnUpdate
                // false, and OnGUI picks up a change on a later frame.
                IsAnUpdate = resp.StatusCode == HttpStatusCode.OK;
            }
            catch (WebException) //An error status, no network or a timeout: no update
            {
            }
        }, null);
        //Webrequest !
    }

    void OnGUI()
    {
        GUI.Label(new Rect(Screen.width * 0.36675f, Screen.height * 0.11675f, Screen.width * 0.2665f, Screen.height * 0.33333f), string.Empty, mainMenuHT);

        //New game button
        if (GUI.Button(new Rect((Screen.width / 2) - 150, Screen.height / 2, 300, 60), "New game", mainMenuButton))
        {
            // LoadScene completes on the next frame, so the flags set after it are in place before
            // the new scene starts.
            SceneManager.LoadScene("principal");
            Tutorial.tutorialActive = true;
            isFirstSave = true;
            vars.musicVolume = 0.5f;
            vars.soundsVolume = 0.5f;
        }

        //Load game button
        if (!firstTime) //If it's not the first time:
        {
            if (GUI.Button(new Rect((Screen.width / 2) - 150, (Screen.height / 2) + 80, 300, 60), "Load game", mainMenuButton))
            {
                SceneManager.LoadScene("principal");
                load = true;
            }
        }
        else
        {
            if (GUI.Button(new Rect((Screen.width / 2) - 150, (Screen.height / 2) + 80, 300, 60), "Load game", mainMenuButtonDisabled))
            {
                //Muahahaha. You can't press this button at all :^)
            }
        }

        //Quit button
        if (GUI.Button(new Rect((Screen.width / 2) - 75, (Screen.height / 2) + 160, 150, 60), "Quit", mainMenuSmallButton))
        {
            Application.Quit();
        }

        //Version
        GUI.Label(new Rect(40, Screen.height - 40, 200, 20), "Alpha 4 | 08.01.2017", version);

        // Short-circuit: the update button is neither drawn nor clickable until the request has
        // returned 200.
        if (IsAnUpdate == true && GUI.Button(new Rect(10, Screen.height - 40, 20, 20), string.Empty, nua))
        {
            Application.OpenURL("http://updates.example/latest");
        }

        if (GUI.Button(new Rect(Screen.width - 120, Screen.height - 75, 100, 55), string.Empty, company))
        {
            Application.OpenURL("http://studio.example/");
        }
    }
}
