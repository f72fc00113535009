using UnityEngine;

public class Wrongdirection : MonoBehaviour {

	public float rotation;
	public static bool rightdirection;
	public GameObject bus;

	/// <summary>
	/// Sets the shared rightdirection flag from the bus's rotation; rightdirection is static, so
	/// every instance writes the same value.
	/// </summary>
	void OntriggerEnter(Collider other){
		// The range is rotation plus or minus 30 in the units of the quaternion's y component.
		if (bus.transform.rotation.y > rotation - 30 && bus.transform.rotation.y < rotation + 30) {
			rightdirection = true;
		} else {
			rightdirection = false;
		}
	}

}
