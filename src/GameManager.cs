/*
 * Holds the game's shared mutable state as public fields on one lazily created object, reached
 * through GameManager.Instance. It is a plain class rather than a component, so it is not attached
 * to any scene object and lives in a static field for as long as the program runs. It has no reset
 * method, so values carry over scene loads unless callers overwrite them. Callers read and write
 * every field directly, and the class enforces no ranges or ordering.
 */
using UnityEngine;

public class GameManager
{
    /// <summary>
    /// The single shared object; it stays null until Instance is first read.
    /// </summary>
    static GameManager instance;

    public bool arrowPos = false;
    public bool nextLevel = false;


    public bool firsttimetag = true;
    public bool onceTime = true;

    public int parkCounter = 0;

    public string objName = "Model_Trucks_Flatbed";

    public float cementScale = 0.8f;
    public float sandScale = 1.5f;

    public int rockCounter = 0;

    public bool showtag = false;
    public bool stopRePos = false;
    public bool dropObject = true;
    public bool dropCar = true;
    public bool dropRobot = true;

    public Vector3 carRespawnPos = Vector3.zero;
    public Vector3 carRespawnRot = Vector3.zero;

    public float decreaseWater = 1f;

    public int enviromentNumber = 1;
    public int difficulityMode = 1;
    public int levelNumber = 1;
    public bool liftslabs = false;
    public int countSlabs = 0;
    public bool rotArrows = false;

    public bool first = false;

    public bool ShowButtons = false;
    public bool firstArrow = false;
    public bool secArrow = false;

    public int countCont = 0;
    public int eighthlevelCounter = 0;
    public int eighthlevelCounter1 = 0;
    public int eighthlevelCounter2 = 0;
    public int countContainers = 0;
    public Vector3 playerRespawnPos = Vector3.zero;
    public Vector3 playerRespawnRot = Vector3.zero;

    public bool showCraneControls = false;
    public bool FadeProcess = false;

    public bool firstCarKin = false;
    public bool secCarKin = false;

    public bool drillBtnbool = false;
    public float drillBarCount = 0;
    public int darar = 0;

    /// <summary>
    /// Private, so the only way to get an object is through Instance.
    /// </summary>
    private GameManager()
    {

    }

    public static GameManager Instance
    {
        get
        {
            // The object is created on the first read, so field defaults such as levelNumber 1 and
            // sandScale 1.5 apply only to that first object.
            if (instance == null)
            {
                instance = new GameManager();
            }

            return instance;
        }
    }

    public bool b_ExitDialogEnable = false;

    public int countColliders = 0;
    public int pickedObjects = 0;
    public int dropedObjects = 0;

    public bool pickObject = false;


    public bool hideCarControlls = false;
    public bool showMap = false;

    public int countCars = 0;

    public bool pickCar = false;


    public int countParts = 0;

    public bool soundPlay = false;

    public bool compresserBtn = false;
    public bool presserMove = false;

    public bool showLoading = false;

    public bool pickRobot = false;
    public int countRobot = 0;

    public bool steeringOfBus = false;

    public int checkPointCounter = 0;
    public bool allCheckPoints = false;

    public float leveTime = 0f;

    public bool Sound = false;

    public bool hit_all_point = false;

    public bool waterControlls = false;
    public bool stopEnter = false;

    public bool stopWaterFilling = false;
    public bool showWaterBar = false;

    public int cameraCounter = 0;

    public bool reFill = false;

    public bool fullWater = false;

    public bool boostUpCar = false;

    public bool firstTime = false;

    public float drillCounter = 0f;

    public int countRocks = 0;
    public bool pickCrate = false;

    public int totalenemyVehicles = 0;

    public int gameLaps = 0;

}
