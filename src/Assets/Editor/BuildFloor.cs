/*
 * While the left button is held in floor-building mode, each frame raycasts from the cursor and
 * repaints a hit floor tile with the selected texture. It plays a sound, records the texture name
 * on the tile's Floor component and deducts the cost, all through the shared static state in vars.
 */
using UnityEngine;

public class BuildFloor : MonoBehaviour 
{
  public Texture thisTexture;
  public string nameTexture;
  public AudioClip placeFloorClip;

  void Update()
  {
    if(Input.GetMouseButton(0) && vars.mode == "BuildFloor" && vars.buildFix == true)
    {
      Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
      RaycastHit hit;

      if (Physics.Raycast(ray, out hit, 100.0f))
      {
        // The texture check stops a held button from charging again each frame for a tile that
        // already shows the chosen floor.
        if(hit.transform.tag == "Floor" && vars.money >= vars.costMoney && hit.transform.GetComponent<Renderer>().material.mainTexture != Resources.Load("Floors/" + vars.objectToPlace) as Texture)
        {
          AudioSource thisSource = GetComponent<AudioSource>();
          thisSource.Stop();
          thisSource.clip = placeFloorClip;
          thisSource.Play();
          hit.transform.GetComponent<Renderer>().material.mainTexture = Resources.Load("Floors/" + vars.objectToPlace) as Texture;
          Floor thisFloor = hit.transform.GetComponent("Floor") as Floor;
          thisFloor.Texture = vars.objectToPlace;
          vars.money = vars.money - vars.costMoney;
        }
      }
    }
  }
}
