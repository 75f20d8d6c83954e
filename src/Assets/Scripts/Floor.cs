using UnityEngine;

public class Floor : MonoBehaviour {
    public string Texture; //String for the texture

    void Start()
    {
        if (MainMenu.load)
        {
            string floorLoad = "saveFloorTexture" + gameObject.transform.position.x + "," + gameObject.transform.position.z;
            if (PlayerPrefs.GetString(floorLoad) != string.Empty) //If there is something in the floor, then load it.
            {
                Texture = PlayerPrefs.GetString(floorLoad);
            }
            else //If there's nothing, assign it the default Texture (Dirt)
            {
                Texture = "Dirt";
            }

            GetComponent<Renderer>().material.mainTexture = Resources.Load("Floors/" + Texture) as Texture; //Load the string & make it a texture
        }
    }
}
