/*
 * Slides this object along x by step each frame, between its start x and maxAmount units to the
 * right, and reverses at either end.
 */
using UnityEngine;

public class MoverPlatform : MonoBehaviour {

    private float Xpos;
    private float Ypos;
    private bool max;

    public int maxAmount;
    public float step;

    public void Start()
    {
        //starting position      
        Xpos = transform.position.x;
        Ypos = transform.position.y;
    }

    public void Update()
    {
        // Between the bounds max stays unchanged, so the current direction continues until the
        // opposite edge is reached.
        if (transform.position.x >= Xpos + maxAmount) max = true;
        else if (transform.position.x <= Xpos) max = false;

        if (!max)
            transform.position = new Vector3(transform.position.x + step, transform.position.y, transform.position.z);
        else
            transform.position = new Vector3(transform.position.x - step, transform.position.y, transform.position.z);

    }
}
