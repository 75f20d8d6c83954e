/*
 * Lets the player place furniture and fittings on a whole-unit grid while the game is in build
 * mode. Each frame, Update spawns a preview of the item named in vars.objectToPlace if none is
 * held, then moves that preview to the grid cell under the mouse. The R key turns the preview by
 * 90 degrees. A left click checks that the target spot is free, plays a sound, and then builds the
 * real item if vars.money covers its price, deducting the cost and sometimes raising
 * vars.Prestige. The preview and the rotation are static, so every instance of this component
 * shares them.
 */
using UnityEngine;

public class BuildObjects : MonoBehaviour
{
    /*Building*/
    public GameObject Door, DoorNotPlaced;
    public GameObject Reception, ReceptionNotPlaced;
    public GameObject Bed, BedNotPlaced;
    /// <summary>
    /// The RB and CT pairs are selected by the strings "Restaurant bar" and "Cooker table" in the
    /// if-chains below, not by their field names.
    /// </summary>
    public GameObject RB, RBNotPlaced;
    public GameObject CT, CTNotPlaced;
    public GameObject Freezer, FreezerNotPlaced;
    public GameObject Table, TableNotPlaced;
    public GameObject Plant, PlantNotPlaced;
    public GameObject Light, LightNotPlaced; 
    public GameObject RoofLight, RoofLightNotPlaced;
    public GameObject CleanerSelf, CleanerSelfNotPlaced;
    public GameObject DrinkMachine, DrinkMachineNotPlaced;
    public GameObject Toilet, ToiletNotPlaced;
    public GameObject Shower, ShowerNotPlaced;
    public GameObject RoomLabel, RoomLabelNotPlaced;
    public GameObject OutdoorLight, OutdoorLightNotPlaced;
    public GameObject GlassDoor, GlassDoorNotPlaced;
    public GameObject Towel, TowelNotPlaced;
    public GameObject Sink, SinkNotPlaced;
    public GameObject Tree, TreeNotPlaced;
    public GameObject Nightstand, NightstandNotPlaced;
    public GameObject Paperbin, PaperbinNotPlaced;
    public GameObject JackLantern, JackLanternNotPlaced;
    public GameObject Storage, StorageNotPlaced;
    public GameObject ChristmasLights, ChristmasLightsNotPlaced;
    public GameObject ChristmasTree, ChristmasTreeNotPlaced;
    public GameObject ChristmasGifts, ChristmasGiftsNotPlaced;
    public GameObject Fence, FenceNotPlaced;
    public GameObject CornerFence, CornerFenceNotPlaced;
    public GameObject VendingMachine, VendingMachineNotPlaced;
    public GameObject Window, WindowNotPlaced;
    public GameObject HotelCertificate, HotelCertificateNotPlaced;
    public GameObject Bin, BinNotPlaced;
    public GameObject Sofa, SofaNotPlaced;
    public GameObject Picture, PictureNotPlaced;
    public GameObject TableTwo, TableTwoNotPlaced;

    /// <summary>
    /// Holds the one preview instance. Null, or a destroyed object that Unity's == reports as null,
    /// means no preview is held and Update will spawn a new one.
    /// </summary>
    public static GameObject objectInHand;
    /// <summary>
    /// Y-axis angle in degrees for both the preview and the built object. It advances in steps of
    /// 90 and is wrapped back to 0 at 360, so it stays at 0, 90, 180 or 270. Being static, it
    /// carries over between build sessions.
    /// </summary>
    public static float rotation = 0;

    /// <summary>
    /// Centre of the free-space test for the latest click. It is public, so it shows in the
    /// Inspector, but any value set there is overwritten on every click.
    /// </summary>
    public Vector3 Sphere;
    /// <summary>
    /// Played through this GameObject's AudioSource when a click lands on a free spot.
    /// </summary>
    public AudioClip placeObjectClip;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // All building logic runs only in this mode. In any other mode, the else branch at the
        // bottom removes the preview.
        if (vars.mode == "BuildObjects")
        {
            // A new preview is spawned only when none exists. It starts at the origin and is moved
            // onto the grid by the raycast below in the same frame. Because it uses the current
            // rotation, destroying it after a rotate makes it reappear already turned.
            if(objectInHand == null){
                // buildFix gates spawning, snapping and placing. Rotating with R still works while
                // it is false.
                if (vars.buildFix == true){
                // If objectToPlace matches none of these names, no branch runs and objectInHand
                // stays null.
                if(vars.objectToPlace == "Door"){
                    objectInHand = Instantiate(DoorNotPlaced, new Vector3(0, 0, 0), Quaternion.Euler(0, rotation, 0));
                }else if(vars.objectToPlace == "Table"){
                    objectInHand = Instantiate(TableNotPlaced, new Vector3(0, 0, 0), Quaternion.Euler(0, rotation, 0));
                }else if(vars.objectToPlace == "Reception"){
                    objectInHand = Instantiate(ReceptionNotPlaced, new Vector3(0, 0, 0), Quaternion.Euler(0, rotation, 0));
                }else if(vars.objectToPlace == "Bed"){
                    objectInHand = Instantiate(BedNotPlaced, new Vector3(0, 0, 0), Quaternion.Euler(0, rotation, 0));
                }else if(vars.objectToPlace == "Restaurant bar"){
                    objectInHand = Instantiate(RBNotPlaced, new Vector3(0, 0, 0), Quaternion.Euler(0, rotation, 0));
                }else if(vars.objectToPlace == "Cooker table"){
                    objectInHand = Instantiate(CTNotPlaced, new Vector3(0, 0, 0), Quaternion.Euler(0, rotation, 0));
                }else if(vars.objectToPlace == "Freezer"){
                    objectInHand = Instantiate(FreezerNotPlaced, new Vector3(0, 0, 0), Quaternion.Euler(0, rotation, 0));
                }else if(vars.objectToPlace == "Light"){
                    objectInHand = Instantiate(LightNotPlaced, new Vector3(0, 0, 0), Quaternion.Euler(0, rotation, 0));
                }else if(vars.objectToPlace == "Cleaner self"){
                    objectInHand = Instantiate(CleanerSelfNotPlaced, new Vector3(0, 0, 0), Quaternion.Euler(0, rotation, 0));
                }else if(vars.objectToPlace == "RoofLight"){
                    objectInHand = Instantiate(RoofLightNotPlaced, new Vector3(0, 0, 0), Quaternion.Euler(0, rotation, 0));
                }else if(vars.objectToPlace == "Plant"){
                    objectInHand = Instantiate(PlantNotPlaced, new Vector3(0, 0, 0), Quaternion.Euler(0, rotation, 0));
                }else if(vars.objectToPlace == "Drink machine"){
                    objectInHand = Instantiate(DrinkMachineNotPlaced, new Vector3(0, 0, 0), Quaternion.Euler(0, rotation, 0));
                }else if(vars.objectToPlace == "Toilet"){
                    objectInHand = Instantiate(ToiletNotPlaced, new Vector3(0, 0, 0), Quaternion.Euler(0, rotation, 0));
                }else if(vars.objectToPlace == "RoomLabel"){
                    objectInHand = Instantiate(RoomLabelNotPlaced, new Vector3(0, 0, 0), Quaternion.Euler(0, rotation, 0));
                }else if(vars.objectToPlace == "Shower"){
                    objectInHand = Instantiate(ShowerNotPlaced, new Vector3(0, 0, 0), Quaternion.Euler(0, rotation, 0));
                }else if(vars.objectToPlace == "GlassDoor"){
                    objectInHand = Instantiate(GlassDoorNotPlaced, new Vector3(0, 0, 0), Quaternion.Euler(0, rotation, 0));
                }else if(vars.objectToPlace == "OutdoorLight"){
                    objectInHand = Instantiate(OutdoorLightNotPlaced, new Vector3(0, 0, 0), Quaternion.Euler(0, rotation, 0));
                }else if(vars.objectToPlace == "Towel"){
                    objectInHand = Instantiate(TowelNotPlaced, new Vector3(0, 0, 0), Quaternion.Euler(0, rotation, 0));
                }else if(vars.objectToPlace == "Sink"){
                    objectInHand = Instantiate(SinkNotPlaced, new Vector3(0, 0, 0), Quaternion.Euler(0, rotation, 0));
                }else if(vars.objectToPlace == "Tree"){
                    objectInHand = Instantiate(TreeNotPlaced, new Vector3(0, 0, 0), Quaternion.Euler(0, rotation, 0));
                }else if(vars.objectToPlace == "Nightstand"){
                    objectInHand = Instantiate(NightstandNotPlaced, new Vector3(0, 0, 0), Quaternion.Euler(0, rotation, 0));
                }else if(vars.objectToPlace == "Paperbin"){
                    objectInHand = Instantiate(PaperbinNotPlaced, new Vector3(0, 0, 0), Quaternion.Euler(0, rotation, 0));
                }else if(vars.objectToPlace == "JackLantern"){
                    objectInHand = Instantiate(JackLanternNotPlaced, new Vector3(0, 0, 0), Quaternion.Euler(0, rotation, 0));
                }else if(vars.objectToPlace == "Storage"){
                    objectInHand = Instantiate(StorageNotPlaced, new Vector3(0, 0, 0), Quaternion.Euler(0, rotation, 0));
                }else if(vars.objectToPlace == "ChristmasLights"){
                    objectInHand = Instantiate(ChristmasLightsNotPlaced, new Vector3(0, 0, 0), Quaternion.Euler(0, rotation, 0));
                }else if(vars.objectToPlace == "ChristmasTree"){
                    objectInHand = Instantiate(ChristmasTreeNotPlaced, new Vector3(0, 0, 0), Quaternion.Euler(0, rotation, 0));
                }else if(vars.objectToPlace == "ChristmasGifts"){
                    objectInHand = Instantiate(ChristmasGiftsNotPlaced, new Vector3(0, 0, 0), Quaternion.Euler(0, rotation, 0));
                }else if(vars.objectToPlace == "Fence"){
                    objectInHand = Instantiate(FenceNotPlaced, new Vector3(0, 0, 0), Quaternion.Euler(0, rotation, 0));
                }else if(vars.objectToPlace == "CornerFence"){
                    objectInHand = Instantiate(CornerFenceNotPlaced, new Vector3(0, 0, 0), Quaternion.Euler(0, rotation, 0));
                }else if(vars.objectToPlace == "VendingMachine"){
                    objectInHand = Instantiate(VendingMachineNotPlaced, new Vector3(0, 0, 0), Quaternion.Euler(0, rotation, 0));
                }else if(vars.objectToPlace == "Window"){
                    objectInHand = Instantiate(WindowNotPlaced, new Vector3(0, 0, 0), Quaternion.Euler(0, rotation, 0));
                }else if(vars.objectToPlace == "HotelCertificate"){
                    objectInHand = Instantiate(HotelCertificateNotPlaced, new Vector3(0, 0, 0), Quaternion.Euler(0, rotation, 0));
                }else if(vars.objectToPlace == "Bin"){
                    objectInHand = Instantiate(BinNotPlaced, new Vector3(0, 0, 0), Quaternion.Euler(0, rotation, 0));
                }else if(vars.objectToPlace == "Sofa"){
                    objectInHand = Instantiate(SofaNotPlaced, new Vector3(0, 0, 0), Quaternion.Euler(0, rotation, 0));
                }else if(vars.objectToPlace == "Picture"){
                    objectInHand = Instantiate(PictureNotPlaced, new Vector3(0, 0, 0), Quaternion.Euler(0, rotation, 0));
                }else if(vars.objectToPlace == "TableTwo"){
                    objectInHand = Instantiate(TableTwoNotPlaced, new Vector3(0, 0, 0), Quaternion.Euler(0, rotation, 0));
                }
                }
            }
            // Finds the ground point under the mouse through the main camera.
            RaycastHit hit;
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            // A bitmask with only bit 8 set, so only colliders on layer 8 can be hit by the ray.
            int layerMask = 1 << 8;
            // The ray reaches at most 100 units. On a miss, or while buildFix is false, the
            // preview keeps its last position, and a click still builds at that position.
            if(Physics.Raycast(ray, out hit, 100, layerMask) && vars.buildFix == true){
                 // Multiplying and dividing by 1 leaves Mathf.Round as rounding to the nearest
                 // whole unit, with y forced to 0. For example, a hit at (3.4, 0.2, -2.6) puts the
                 // preview at (3, 0, -3). Mathf.Round sends exact halves to the even integer, so
                 // 2.5 becomes 2.
                 objectInHand.transform.position = new Vector3(Mathf.Round(hit.point.x*1)/1, 0, Mathf.Round(hit.point.z*1)/1);
            }
            // Rotating destroys the preview so the spawn block recreates it next frame with the
            // new angle. Destroy is deferred to the end of the frame, so a click in this same
            // frame still uses the old preview's position.
            if(Input.GetKeyDown(KeyCode.R)){
                rotation += 90;
                Destroy(objectInHand);
            }
            
            // 270 + 90 gives exactly 360, since whole-number floats add exactly. Resetting to 0
            // keeps the angle within the four ranges the door test below expects.
            if(rotation == 360){
                rotation = 0;
            }
            // A left click tries to place the held item at the preview's grid cell.
            if(Input.GetMouseButtonDown(0) && vars.buildFix == true){
                // These three items sit on the edge of a cell rather than its centre. The
                // free-space test point is therefore pushed half a unit to one side, along an axis
                // chosen by the rotation.
                if(vars.objectToPlace == "Door" || vars.objectToPlace == "GlassDoor" || vars.objectToPlace == "Window"){
                    // Each range allows one degree either side of 0, 90, 180 or 270 to absorb
                    // float error. Since rotation only takes those four values, exactly one branch
                    // matches.
                    if(rotation >= -1 && rotation < 1){
                        // For example, a door previewed at (3, 0, -3) with rotation 0 gives a test
                        // point of (3.5, 0.5, -3).
                        Sphere = new Vector3(Mathf.Round(objectInHand.transform.position.x*1)/1 + 0.5f, 0.5f, Mathf.Round(objectInHand.transform.position.z*1)/1);
                    }else if(rotation >= 89 && rotation < 91){
                        // With rotation 90, the same cell gives (3, 0.5, -3.5). Rotation 180
                        // shifts -0.5 on x, and rotation 270 shifts +0.5 on z.
                        Sphere = new Vector3(Mathf.Round(objectInHand.transform.position.x*1)/1, 0.5f, Mathf.Round(objectInHand.transform.position.z*1)/1 - 0.5f);
                    }else if(rotation >= 179 && rotation < 181){
                        Sphere = new Vector3(Mathf.Round(objectInHand.transform.position.x*1)/1 - 0.5f, 0.5f, Mathf.Round(objectInHand.transform.position.z*1)/1);
                    }else if(rotation >= 269 && rotation < 271){
                        Sphere = new Vector3(Mathf.Round(objectInHand.transform.position.x*1)/1, 0.5f, Mathf.Round(objectInHand.transform.position.z*1)/1 + 0.5f);
                    }
                }else{
                    // Every other item is tested at its cell centre, half a unit up. For example,
                    // a preview at (3, 0, -3) gives (3, 0.5, -3).
                    Sphere = new Vector3(Mathf.Round(objectInHand.transform.position.x*1)/1, 0.5f, Mathf.Round(objectInHand.transform.position.z*1)/1);
                }
                

                /*Build all objects**/
                if(!Physics.CheckSphere(Sphere, 0.3f)){
                // This point is reached only when no collider lies within 0.3 units of Sphere. The
                // sound starts before affordability is known: Stop then Play restarts the clip
                // from the beginning even if it is already playing. The final else stops it again
                // when nothing gets built.
                AudioSource audioBuild = GetComponent<AudioSource>();
                audioBuild.Stop();
                audioBuild.clip = placeObjectClip;
                audioBuild.Play();
                // Each branch requires money of at least the item's price and then subtracts
                // exactly that price. For example, a Door with 45 money is built and leaves 5.
                // With 30 money the Door test fails, no later name matches, and control falls
                // through to the final else. The built item reuses the preview's rounded x and z
                // and the current rotation.
                if(vars.objectToPlace == "Door" && vars.money >= 40){
                    Instantiate(Door, new Vector3(Mathf.Round(objectInHand.transform.position.x*1)/1, 0, Mathf.Round(objectInHand.transform.position.z*1)/1), Quaternion.Euler(0, rotation, 0));
                    vars.money -= 40;
                }else if(vars.objectToPlace == "Table" && vars.money >= 30){
                    Instantiate(Table, new Vector3(Mathf.Round(objectInHand.transform.position.x*1)/1, 0, Mathf.Round(objectInHand.transform.position.z*1)/1), Quaternion.Euler(0, rotation, 0));
                    vars.money -= 30;
                }else if(vars.objectToPlace == "Reception" && vars.money >= 200){
                    Instantiate(Reception, new Vector3(Mathf.Round(objectInHand.transform.position.x*1)/1, 0, Mathf.Round(objectInHand.transform.position.z*1)/1), Quaternion.Euler(0, rotation, 0));
                    vars.money -= 200;
                }else if(vars.objectToPlace == "Bed" && vars.money >= 150){
                    Instantiate(Bed, new Vector3(Mathf.Round(objectInHand.transform.position.x*1)/1, 0, Mathf.Round(objectInHand.transform.position.z*1)/1), Quaternion.Euler(0, rotation, 0));
                    vars.money -= 150;
                }else if(vars.objectToPlace == "Restaurant bar" && vars.money >= 100){
                    Instantiate(RB, new Vector3(Mathf.Round(objectInHand.transform.position.x*1)/1, 0, Mathf.Round(objectInHand.transform.position.z*1)/1), Quaternion.Euler(0, rotation, 0));
                    vars.money -= 100;
                }else if(vars.objectToPlace == "Cooker table" && vars.money >= 300){
                    Instantiate(CT, new Vector3(Mathf.Round(objectInHand.transform.position.x*1)/1, 0, Mathf.Round(objectInHand.transform.position.z*1)/1), Quaternion.Euler(0, rotation, 0));
                    vars.money -= 300;
                }else if(vars.objectToPlace == "Freezer" && vars.money >= 250){
                    Instantiate(Freezer, new Vector3(Mathf.Round(objectInHand.transform.position.x*1)/1, 0, Mathf.Round(objectInHand.transform.position.z*1)/1), Quaternion.Euler(0, rotation, 0));
                    vars.money -= 250;
                }else if(vars.objectToPlace == "Light" && vars.money >= 30){
                    // Lights and several other small decorations add 0.002 prestige each, in
                    // addition to their price.
                    Instantiate(Light, new Vector3(Mathf.Round(objectInHand.transform.position.x*1)/1, 0, Mathf.Round(objectInHand.transform.position.z*1)/1), Quaternion.Euler(0, rotation, 0));
                    vars.money -= 30;
                    // Prestige is compared with 5 before adding, so it stops growing once it
                    // reaches 5 but can end slightly above it. For example, 4.999 + 0.002 gives
                    // 5.001.
                    if(vars.Prestige < 5){
                            vars.Prestige += 0.002f;
                        }
                }else if(vars.objectToPlace == "Cleaner self" && vars.money >= 80){
                    Instantiate(CleanerSelf, new Vector3(Mathf.Round(objectInHand.transform.position.x*1)/1, 0, Mathf.Round(objectInHand.transform.position.z*1)/1), Quaternion.Euler(0, rotation, 0));
                    vars.money -= 80;
                }else if(vars.objectToPlace == "RoofLight" && vars.money >= 20){
                    Instantiate(RoofLight, new Vector3(Mathf.Round(objectInHand.transform.position.x*1)/1, 0, Mathf.Round(objectInHand.transform.position.z*1)/1), Quaternion.Euler(0, rotation, 0));
                    vars.money -= 20;
                    if(vars.Prestige < 5){
                            vars.Prestige += 0.002f;
                        }
                }else if(vars.objectToPlace == "Plant" && vars.money >= 35){
                    Instantiate(Plant, new Vector3(Mathf.Round(objectInHand.transform.position.x*1)/1, 0, Mathf.Round(objectInHand.transform.position.z*1)/1), Quaternion.Euler(0, rotation, 0));
                    vars.money -= 35;
                    if(vars.Prestige < 5){
                            // Plant is in the 0.006 prestige group, along with Nightstand,
                            // ChristmasTree, Sofa and Picture.
                            vars.Prestige += 0.006f;
                        }
                }else if(vars.objectToPlace == "Drink machine" && vars.money >= 150){
                    // Functional items such as this one, Toilet, Shower, Sink and the fences cost
                    // money but add no prestige.
                    Instantiate(DrinkMachine, new Vector3(Mathf.Round(objectInHand.transform.position.x*1)/1, 0, Mathf.Round(objectInHand.transform.position.z*1)/1), Quaternion.Euler(0, rotation, 0));
                    vars.money -= 150;
                }else if(vars.objectToPlace == "Toilet" && vars.money >= 150){
                    Instantiate(Toilet, new Vector3(Mathf.Round(objectInHand.transform.position.x*1)/1, 0, Mathf.Round(objectInHand.transform.position.z*1)/1), Quaternion.Euler(0, rotation, 0));
                    vars.money -= 150;
                }else if(vars.objectToPlace == "RoomLabel" && vars.money >= 10){
                    Instantiate(RoomLabel, new Vector3(Mathf.Round(objectInHand.transform.position.x*1)/1, 0, Mathf.Round(objectInHand.transform.position.z*1)/1), Quaternion.Euler(0, rotation, 0));
                    // At 10, RoomLabel ties with Paperbin and ChristmasLights as the cheapest
                    // items in the chain.
                    vars.money -= 10;
                    if(vars.Prestige < 5){
                            vars.Prestige += 0.002f;
                        }
                }else if(vars.objectToPlace == "Shower" && vars.money >= 80){
                    Instantiate(Shower, new Vector3(Mathf.Round(objectInHand.transform.position.x*1)/1, 0, Mathf.Round(objectInHand.transform.position.z*1)/1), Quaternion.Euler(0, rotation, 0));
                    vars.money -= 80;
                }else if(vars.objectToPlace == "GlassDoor" && vars.money >= 50){
                    Instantiate(GlassDoor, new Vector3(Mathf.Round(objectInHand.transform.position.x*1)/1, 0, Mathf.Round(objectInHand.transform.position.z*1)/1), Quaternion.Euler(0, rotation, 0));
                    vars.money -= 50;
                }else if(vars.objectToPlace == "OutdoorLight" && vars.money >= 35){
                    Instantiate(OutdoorLight, new Vector3(Mathf.Round(objectInHand.transform.position.x*1)/1, 0, Mathf.Round(objectInHand.transform.position.z*1)/1), Quaternion.Euler(0, rotation, 0));
                    vars.money -= 35;
                    if(vars.Prestige < 5){
                            vars.Prestige += 0.002f;
                        }
                }else if(vars.objectToPlace == "Towel" && vars.money >= 30){
                    Instantiate(Towel, new Vector3(Mathf.Round(objectInHand.transform.position.x*1)/1, 0, Mathf.Round(objectInHand.transform.position.z*1)/1), Quaternion.Euler(0, rotation, 0));
                    vars.money -= 30;
                    if(vars.Prestige < 5){
                            vars.Prestige += 0.002f;
                        }
                }else if(vars.objectToPlace == "Sink" && vars.money >= 70){
                    Instantiate(Sink, new Vector3(Mathf.Round(objectInHand.transform.position.x*1)/1, 0, Mathf.Round(objectInHand.transform.position.z*1)/1), Quaternion.Euler(0, rotation, 0));
                    vars.money -= 70;
                }else if(vars.objectToPlace == "Tree" && vars.money >= 15){
                    Instantiate(Tree, new Vector3(Mathf.Round(objectInHand.transform.position.x*1)/1, 0, Mathf.Round(objectInHand.transform.position.z*1)/1), Quaternion.Euler(0, rotation, 0));
                    vars.money -= 15;
                    if(vars.Prestige < 5){
                            vars.Prestige += 0.002f;
                        }
                }else if(vars.objectToPlace == "Nightstand" && vars.money >= 60){
                    Instantiate(Nightstand, new Vector3(Mathf.Round(objectInHand.transform.position.x*1)/1, 0, Mathf.Round(objectInHand.transform.position.z*1)/1), Quaternion.Euler(0, rotation, 0));
                    vars.money -= 60;
                    if(vars.Prestige < 5){
                            vars.Prestige += 0.006f;
                        }
                }else if(vars.objectToPlace == "Paperbin" && vars.money >= 10){
                    Instantiate(Paperbin, new Vector3(Mathf.Round(objectInHand.transform.position.x*1)/1, 0, Mathf.Round(objectInHand.transform.position.z*1)/1), Quaternion.Euler(0, rotation, 0));
                    vars.money -= 10;
                    if(vars.Prestige < 5){
                            vars.Prestige += 0.002f;
                        }
                }else if(vars.objectToPlace == "JackLantern" && vars.money >= 15){
                    Instantiate(JackLantern, new Vector3(Mathf.Round(objectInHand.transform.position.x*1)/1, 0, Mathf.Round(objectInHand.transform.position.z*1)/1), Quaternion.Euler(0, rotation, 0));
                    vars.money -= 15;
                    if(vars.Prestige < 5){
                            vars.Prestige += 0.002f;
                        }
                }else if(vars.objectToPlace == "Storage" && vars.money >= 75){
                    Instantiate(Storage, new Vector3(Mathf.Round(objectInHand.transform.position.x*1)/1, 0, Mathf.Round(objectInHand.transform.position.z*1)/1), Quaternion.Euler(0, rotation, 0));
                    
                    // Storage costs 75 and changes only money.
                    vars.money -= 75;
                }else if(vars.objectToPlace == "ChristmasLights" && vars.money >= 10){
                    Instantiate(ChristmasLights, new Vector3(Mathf.Round(objectInHand.transform.position.x*1)/1, 0, Mathf.Round(objectInHand.transform.position.z*1)/1), Quaternion.Euler(0, rotation, 0));
                    vars.money -= 10;
                    if(vars.Prestige < 5){
                            vars.Prestige += 0.002f;
                        }
                }else if(vars.objectToPlace == "ChristmasTree" && vars.money >= 50){
                    Instantiate(ChristmasTree, new Vector3(Mathf.Round(objectInHand.transform.position.x*1)/1, 0, Mathf.Round(objectInHand.transform.position.z*1)/1), Quaternion.Euler(0, rotation, 0));
                    vars.money -= 50;
                    if(vars.Prestige < 5){
                            vars.Prestige += 0.006f;
                        }
                }else if(vars.objectToPlace == "ChristmasGifts" && vars.money >= 20){
                    Instantiate(ChristmasGifts, new Vector3(Mathf.Round(objectInHand.transform.position.x*1)/1, 0, Mathf.Round(objectInHand.transform.position.z*1)/1), Quaternion.Euler(0, rotation, 0));
                    vars.money -= 20;
                    if(vars.Prestige < 5){
                            vars.Prestige += 0.002f;
                        }
                }else if(vars.objectToPlace == "Fence" && vars.money >= 50){
                    Instantiate(Fence, new Vector3(Mathf.Round(objectInHand.transform.position.x*1)/1, 0, Mathf.Round(objectInHand.transform.position.z*1)/1), Quaternion.Euler(0, rotation, 0));
                    vars.money -= 50;
                }else if(vars.objectToPlace == "CornerFence" && vars.money >= 40){
                    Instantiate(CornerFence, new Vector3(Mathf.Round(objectInHand.transform.position.x*1)/1, 0, Mathf.Round(objectInHand.transform.position.z*1)/1), Quaternion.Euler(0, rotation, 0));
                    vars.money -= 40;
                }else if(vars.objectToPlace == "VendingMachine" && vars.money >= 300){
                    Instantiate(VendingMachine, new Vector3(Mathf.Round(objectInHand.transform.position.x*1)/1, 0, Mathf.Round(objectInHand.transform.position.z*1)/1), Quaternion.Euler(0, rotation, 0));
                    vars.money -= 300;
                }else if(vars.objectToPlace == "Window" && vars.money >= 30){
                    Instantiate(Window, new Vector3(Mathf.Round(objectInHand.transform.position.x*1)/1, 0, Mathf.Round(objectInHand.transform.position.z*1)/1), Quaternion.Euler(0, rotation, 0));
                    vars.money -= 30;
                }else if(vars.objectToPlace == "HotelCertificate" && vars.money >= 500){
                    // HotelCertificate is the most expensive item at 500.
                    Instantiate(HotelCertificate, new Vector3(Mathf.Round(objectInHand.transform.position.x*1)/1, 0, Mathf.Round(objectInHand.transform.position.z*1)/1), Quaternion.Euler(0, rotation, 0));
                    vars.money -= 500;
                    if(vars.Prestige < 5){
                            // The certificate adds 0.02, ten times the smallest step. Starting
                            // from 4.99, prestige would reach 5.01.
                            vars.Prestige += 0.02f;
                        }
                }else if(vars.objectToPlace == "Bin" && vars.money >= 20){
                    Instantiate(Bin, new Vector3(Mathf.Round(objectInHand.transform.position.x*1)/1, 0, Mathf.Round(objectInHand.transform.position.z*1)/1), Quaternion.Euler(0, rotation, 0));
                    vars.money -= 20;
                    if(vars.Prestige < 5){
                            vars.Prestige += 0.002f;
                        }
                }else if(vars.objectToPlace == "Sofa" && vars.money >= 90){
                    Instantiate(Sofa, new Vector3(Mathf.Round(objectInHand.transform.position.x*1)/1, 0, Mathf.Round(objectInHand.transform.position.z*1)/1), Quaternion.Euler(0, rotation, 0));
                    vars.money -= 90;
                    if(vars.Prestige < 5){
                            vars.Prestige += 0.006f;
                        }
                }else if(vars.objectToPlace == "Picture" && vars.money >= 70){
                    Instantiate(Picture, new Vector3(Mathf.Round(objectInHand.transform.position.x*1)/1, 0, Mathf.Round(objectInHand.transform.position.z*1)/1), Quaternion.Euler(0, rotation, 0));
                    vars.money -= 70;
                    if(vars.Prestige < 5){
                            vars.Prestige += 0.006f;
                        }
                }else if(vars.objectToPlace == "TableTwo" && vars.money >= 60){
                    // TableTwo costs 60, double the price of Table, and adds no prestige.
                    Instantiate(TableTwo, new Vector3(Mathf.Round(objectInHand.transform.position.x*1)/1, 0, Mathf.Round(objectInHand.transform.position.z*1)/1), Quaternion.Euler(0, rotation, 0));
                    vars.money -= 60;
                }else{ //Not enough money: nothing is built, so no placement sound
                    // This branch is also reached when objectToPlace matches none of the names.
                    // Stop silences the clip started a few lines above in the same frame, so a
                    // failed purchase makes no sound.
                    audioBuild.Stop();
                }
                }
            }

            
        }else{
            // Leaving build mode removes the preview. objectInHand then reads as null, so a
            // preview is spawned again on re-entry, using the rotation kept in the static field.
            Destroy(objectInHand);
        }
    }
}
