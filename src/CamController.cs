/*
 * Toggles the object's local position between two fixed offsets each time C is pressed, reapplying
 * the chosen offset every frame.
 */
using UnityEngine;

public partial class CamController : MonoBehaviour
{
    int CamMode;

	void Start ()
	{
        CamMode = 0;
    }
	
	void Update () {
        if(Input.GetKeyDown(KeyCode.C))
        {
            CamMode++;
            // Wraps after mode 1, so modes alternate 0, 1, 0.
            if(CamMode > 1)
            {
                CamMode = 0;
            }
        }
        if(CamMode==0)
        {
            transform.localPosition = new Vector3(0, 4, -5);
        }
        else if(CamMode==1)
        {
            transform.localPosition = new Vector3(0, 1.3f, 0.1f);
        }
    }
}
