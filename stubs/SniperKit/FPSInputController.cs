// Stand-in for the kit's input controller: while enabled it passes each frame's look movement to
// FPSController.Aim.
using UnityEngine;

public class FPSInputController : MonoBehaviour
{
	void Update()
	{
		GetComponent<FPSController>().Aim(new Vector2(Input.GetAxis("Mouse X"), Input.GetAxis("Mouse Y")));
	}
}
