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
		// The bus's heading, in degrees, must lie within 30 of rotation, either way round the circle.
		if (Mathf.Abs(Mathf.DeltaAngle(rotation, bus.transform.eulerAngles.y)) < 30) {
			rightdirection = true;
		} else {
			rightdirection = false;
		}
	}

}
