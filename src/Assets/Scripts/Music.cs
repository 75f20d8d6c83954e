/*
 * Switches the music between a build song and a background song by gameGUI.guiMode, and applies
 * vars.musicVolume every frame.
 */
using UnityEngine;

public class Music : MonoBehaviour {
    public AudioClip BuildSong, BackgroundSong;
    public bool SongState;
    public string thisSongState;

    void Update()
    {
        AudioSource MusicAudio = GetComponent<AudioSource>();
        MusicAudio.volume = vars.musicVolume;
        // SongState is a one-frame restart request: it is set when the clip is swapped and cleared
        // here after Stop and Play, so the new clip starts from the beginning on the next frame.
        if (SongState == true)
        {
            MusicAudio.Stop();
            MusicAudio.Play();
            SongState = false;
        }

        if (gameGUI.guiMode != "Default" && gameGUI.guiMode != "Controls" && gameGUI.guiMode != "Exit" && gameGUI.guiMode != "Options" && gameGUI.guiMode != "Credits") //Not menu, just m u s i c
        {
            if (thisSongState != "Build")
            {
                thisSongState = "Build";
                MusicAudio.clip = BuildSong;
                SongState = true;
            }
        }
        else
        {
            if (thisSongState != "Background")
            {
                thisSongState = "Background";
                MusicAudio.clip = BackgroundSong;
                SongState = true;
            }
        }
    }
}
