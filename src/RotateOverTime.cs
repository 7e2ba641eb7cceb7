using UnityEngine;

public class RotateOverTime : MonoBehaviour {

	public float RotationFactor;
	
	// Update is called once per frame
	void Update () 
	{
		// RotationFactor is degrees added around local Y each frame, so spin speed follows frame
		// rate.
		transform.localEulerAngles = new Vector3(
			transform.localEulerAngles.x, 
			transform.localEulerAngles.y + RotationFactor,
			transform.localEulerAngles.z);
	}
}
