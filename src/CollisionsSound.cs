/// <summary>
/// Plays this object's sound when it hits something tagged CollisionSound, at most once per second.
/// </summary>
[System.Serializable]
public class CollisionsSound : UnityEngine.MonoBehaviour
{
	public float playTime;
	public bool isPlayAllowed;
	public virtual void OnCollisionEnter2D(UnityEngine.Collision2D coll)
	{
		if (isPlayAllowed && coll.gameObject.tag == "CollisionSound")
		{
			GetComponent<UnityEngine.AudioSource>().Play();
			playTime = UnityEngine.Time.time;
		}
	}

	public virtual void Update()
	{
		// Recomputed every frame, which overrides Start. Because playTime starts at 0, sound is
		// also blocked until Time.time passes one second.
		if (!(UnityEngine.Time.time - playTime <= 1)) isPlayAllowed = true; else isPlayAllowed = false;
	}

	public virtual void Start()
	{
		isPlayAllowed = true;
	}

	public virtual void Main()
	{
	}

	public CollisionsSound()
	{
	}
}
