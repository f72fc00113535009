using UnityEngine;

public class Wrongdirection : MonoBehaviour {

	public float rotation;
	public static bool rightdirection;
	public GameObject bus;

	/// <summary>
	/// Sets the shared rightdirection flag from the bus's rotation; rightdirection is static, so
	/// every instance writes the same value.
	/// </summary>
	void OnTriggerEnter(Collider other){
		// The bus's heading, in degrees, must lie within rotation plus or minus 30.
		if (bus.transform.eulerAngles.y > rotation - 30 && bus.transform.eulerAngles.y < rotation + 30) {
			rightdirection = true;
		} else {
			rightdirection = false;
		}
	}

}
