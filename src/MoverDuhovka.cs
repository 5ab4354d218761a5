/*
 * Rocks this object about z at 60 degrees per second. It reverses by reading objDuhovka's z angle:
 * above 90 it turns back, and between 0 and 10 it turns forward again.
 */
using UnityEngine;

public class MoverDuhovka : MonoBehaviour {

    public float angleObject1;
    public float rotAngle;
    public GameObject objDuhovka;
    public int direction;

    // Use this for initialization
    public void Start()
    {
        direction = 1;
    }

    // Update is called once per frame
    public void Update()
    {
        rotAngle = 60 * Time.deltaTime;
        transform.Rotate(0, 0, rotAngle * direction);
        angleObject1 = objDuhovka.transform.eulerAngles.z;
        if (angleObject1 > 90 )
            direction = -1;
        if ( angleObject1 < 10 && angleObject1 > 0 )
            direction = 1;
    }
}
