/*
 * Starts and resets a physics run, driven by the public flags isGravity and isFix. When isGravity
 * is set, the ball (found by the Player tag) and three objects become dynamic, and their positions
 * and z angles are saved. When isFix is set, gravity is zeroed and all four bodies turn kinematic.
 * The ball returns to its Start position, and, if a run has begun, the three objects return to the
 * saved pose. Each flag is cleared after it is handled, so it acts once.
 */
using UnityEngine;

public class OnGuiGravity : MonoBehaviour {

    public GameObject ball;
    public GameObject object1;
    public GameObject object2;
    public GameObject object3;
    public GameObject object4;

    private float Xobject1;
    private float Yobject1;
    private float Xobject2;
    private float Yobject2;
    private float Xobject3;
    private float Yobject3;
    private float Xobject4;
    private float Yobject4;
    private float Xball;
    private float Yball;

    private float angleObject1;
    private float angleObject2;
    private float angleObject3;
    private float angleObject4;

    private int durakSec;
    private float buttonSize;
    private bool isPaused;

    public GameObject objectWithRotation1;
    public GameObject objectWithRotation2;

    public float gravityScaleObj1;
    public float gravityScaleObj2;
    public float gravityScaleObj3;

    public bool isGravity;
    public bool isFix;


    // Use this for initialization
    public void Start()
    {
        // The ball's position is captured only here. isFix returns the ball to this point, not to
        // where it was when isGravity ran.
        Xball = GameObject.FindWithTag("Player").transform.position.x;
        Yball = GameObject.FindWithTag("Player").transform.position.y;
    }

    //on start button, return object from saved data
    public void OnGUI()
    {
        if (isGravity)
        {
            GameObject.FindWithTag("Player").GetComponent<Rigidbody2D>().gravityScale = 1;

            // durakSec starts at 0, is set only here and is never cleared. So isFix before any run
            // leaves the three objects where they are.
            durakSec = 1;
            // Each object's gravity scale comes from its own public field, while the ball always
            // gets 1.
            object1.GetComponent<Rigidbody2D>().gravityScale = gravityScaleObj1;
            object2.GetComponent<Rigidbody2D>().gravityScale = gravityScaleObj2;
            object3.GetComponent<Rigidbody2D>().gravityScale = gravityScaleObj3;

            object1.GetComponent<Rigidbody2D>().isKinematic = false;
            object2.GetComponent<Rigidbody2D>().isKinematic = false;
            object3.GetComponent<Rigidbody2D>().isKinematic = false;
            ball = GameObject.FindWithTag("Player");
            ball.GetComponent<Rigidbody2D>().isKinematic = false;

            //save data (objects positions and rotations) before starting simulation
            Xobject1 = object1.transform.position.x;
            Yobject1 = object1.transform.position.y;
            Xobject2 = object2.transform.position.x;
            Yobject2 = object2.transform.position.y;
            Xobject3 = object3.transform.position.x;
            Yobject3 = object3.transform.position.y;
            angleObject1 = object1.transform.eulerAngles.z;
            angleObject2 = object2.transform.eulerAngles.z;
            angleObject3 = object3.transform.eulerAngles.z;
            // Resets countDoubleClicks and turns gravityRotation off on the Rotation components of
            // the two rotating objects.
            objectWithRotation1.GetComponent<Rotation>().countDoubleClicks = 0;
            objectWithRotation2.GetComponent<Rotation>().countDoubleClicks = 0;
            objectWithRotation1.GetComponent<Rotation>().gravityRotation = false;
            objectWithRotation2.GetComponent<Rotation>().gravityRotation = false;
            isGravity = false;
        }
        if (isFix)
        {
            // Zero gravity and kinematic bodies stop the simulation. The ball gets its saved x and
            // then its saved y, and keeps its z.
            GameObject.FindWithTag("Player").GetComponent<Rigidbody2D>().gravityScale = 0;
            GameObject.FindWithTag("Player").transform.position = new Vector3(Xball, GameObject.FindWithTag("Player").transform.position.y, GameObject.FindWithTag("Player").transform.position.z);
            GameObject.FindWithTag("Player").transform.position = new Vector3(GameObject.FindWithTag("Player").transform.position.x, Yball, GameObject.FindWithTag("Player").transform.position.z);

            //stop the simulation by disabling physics for dynamic objects
            object1.GetComponent<Rigidbody2D>().gravityScale = 0;
            object2.GetComponent<Rigidbody2D>().gravityScale = 0;
            object3.GetComponent<Rigidbody2D>().gravityScale = 0;
            ball = GameObject.FindWithTag("Player");
            ball.GetComponent<Rigidbody2D>().isKinematic = true;
            object2.GetComponent<Rigidbody2D>().isKinematic = true;
            object1.GetComponent<Rigidbody2D>().isKinematic = true;
            object3.GetComponent<Rigidbody2D>().isKinematic = true;

            // Restores x, y and z angle for the three objects, keeps their z position and their x
            // and y angles, and turns gravityRotation back on.
            if (durakSec != 0)
            {
                //get objects positions and rotations from memory
                object1.transform.position = new Vector3(Xobject1, object1.transform.position.y, object1.transform.position.z);
                object1.transform.position = new Vector3(object1.transform.position.x, Yobject1, object1.transform.position.z);
                object2.transform.position = new Vector3(Xobject2, object2.transform.position.y, object2.transform.position.z);
                object2.transform.position = new Vector3(object2.transform.position.x, Yobject2, object2.transform.position.z);
                object3.transform.position = new Vector3(Xobject3, object3.transform.position.y, object3.transform.position.z);
                object3.transform.position = new Vector3(object3.transform.position.x, Yobject3, object3.transform.position.z);
                object1.transform.eulerAngles = new Vector3(object1.transform.eulerAngles.x, object1.transform.eulerAngles.y, angleObject1);
                object2.transform.eulerAngles = new Vector3(object2.transform.eulerAngles.x, object2.transform.eulerAngles.y, angleObject2);
                object3.transform.eulerAngles = new Vector3(object3.transform.eulerAngles.x, object3.transform.eulerAngles.y, angleObject3);
                objectWithRotation1.GetComponent<Rotation>().countDoubleClicks = 0;
                objectWithRotation2.GetComponent<Rotation>().countDoubleClicks = 0;
                objectWithRotation1.GetComponent<Rotation>().gravityRotation = true;
                objectWithRotation2.GetComponent<Rotation>().gravityRotation = true;
            }
            // Cleared last, so each reset request runs once.
            isFix = false;
        }
    }
}
