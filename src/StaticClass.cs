/*
 * Global game state held in static fields and read and written directly by other scripts. Static
 * fields keep their values across scene loads for the life of the running app.
 */
using UnityEngine;

public class StaticClass : MonoBehaviour {

	public static int levelIndex;
    public static float playerHealth = 100;
    public static float playerStamina = 1;
    public static int characterIndex;
	public static float timeleftsec;
	public static float timeleftmins;
	public static bool levelWin;
	public static bool paused;
    public static int targetEnemies;
    public static int gemCount;
    public static float volume;
	public static float music;
	public static bool leaveCar;
	public static bool enterCar;
	public static bool stopTrafficCar;
}
