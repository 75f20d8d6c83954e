/*
 * Sells a clicked object in DeleteObjects mode: it credits sellMoney, lowers vars.Prestige by an
 * amount set by the object's type, destroys the object and asks the camera's gameGUI to play the
 * delete sound.
 */
using UnityEngine;

public class DeleteObjects : MonoBehaviour {
    public int sellMoney;

    void OnMouseDown()
    {
        if (vars.mode == "DeleteObjects")
        {

            // Every sold object pays sellMoney whatever its type; the type only decides the
            // prestige loss.
            vars.money += sellMoney;

            ObjectInfo OIScript = gameObject.GetComponent("ObjectInfo") as ObjectInfo;

            //Manager.Prestige
            if (OIScript.objectType == "Light" || OIScript.objectType == "RoofLight" || OIScript.objectType == "RoomLabel" || OIScript.objectType == "OutdoorLight" || OIScript.objectType == "Towel" ||
                OIScript.objectType == "Tree" || OIScript.objectType == "Paperbin" || OIScript.objectType == "JackLantern" || OIScript.objectType == "ChristmasLights" || OIScript.objectType == "ChristmasGifts"
                || OIScript.objectType == "Bin")
            {
                // Prestige only drops while above the floor, so it stays above 1: at 1.01 it
                // becomes 1.008, at 1.0015 it is left unchanged.
                if (vars.Prestige > 1.002)
                {
                    vars.Prestige -= 0.002f;
                }
            }
            else if (OIScript.objectType == "Plant" || OIScript.objectType == "Nightstand" || OIScript.objectType == "ChristmasTree" || OIScript.objectType == "Sofa" || OIScript.objectType == "Picture")
            {
                if (vars.Prestige > 1.006)
                {
                    vars.Prestige -= 0.006f;
                }
            }
            else if (OIScript.objectType == "HotelCertificate")
            {
                if (vars.Prestige > 1.02)
                {
                    vars.Prestige -= 0.02f;
                }
            }

            // Destroy takes effect at the end of the frame, so the sound lookup below still runs
            // in this call.
            Destroy(gameObject);

            gameGUI gameGUIScript;
            GameObject theCamera = GameObject.Find("Main Camera");
            gameGUIScript = theCamera.GetComponent("gameGUI") as gameGUI;
            gameGUIScript.DeleteAudio();
        }
    }
}
