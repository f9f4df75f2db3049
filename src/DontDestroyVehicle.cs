using UnityEngine;

public class DontDestroyVehicle : MonoBehaviour {
public static int ads;
public static bool ingame;
/// <summary>
/// Read by the start scene to choose which level to load.
/// </summary>
public static int bandera;
	public static int vehicle=1;
	void Awake() {
		// The object, along with these statics, survives scene loads.
		DontDestroyOnLoad(transform.gameObject);
	}
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
