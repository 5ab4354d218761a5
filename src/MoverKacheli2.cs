/*
 * Swings this object about z at 60 degrees per second in physics steps. It reverses when
 * objKacheli's z angle falls in a narrow window just above 270 or just below 91. Each window
 * widens with rotAngle, so a single step is less likely to skip over it.
 */
using UnityEngine;

public class MoverKacheli2 : MonoBehaviour {

    private float angleObject1;
    private float rotAngle;
    public GameObject objKacheli;
    private int direction;

    // Use this for initialization
    public void Start()
    {
        direction = 1;
    }

    public void FixedUpdate()
    {
        rotAngle = 60 * Time.deltaTime;
        transform.Rotate(0, 0, rotAngle * direction);
        angleObject1 = objKacheli.transform.eulerAngles.z;
        if (angleObject1 > 270 && angleObject1 < 271 + rotAngle)
            direction = -1;
        if (angleObject1 < 91 && angleObject1 > 90 - rotAngle)
            direction = 1;
    }
}
