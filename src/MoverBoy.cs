/*
 * Every five seconds, starting after two, starts a looping vertical iTween shake of this object.
 */
using UnityEngine;

public class MoverBoy : MonoBehaviour {

	// Use this for initialization
    public void Start()
    {
		        InvokeRepeating("Twerk", 2, 5);
    }

    public void Twerk()
    {
        iTween.ShakePosition(gameObject, iTween.Hash("y", 1f, "time", 0.8f, "delay", 2f  , "loopType", iTween.LoopType.loop));
    }
}
