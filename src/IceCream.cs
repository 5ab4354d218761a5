/// <summary>
/// Hides this object's sprite when the Ball touches it. The collider stays enabled.
/// </summary>
[System.Serializable]
public class IceCream : UnityEngine.MonoBehaviour
{
	public virtual void OnCollisionEnter2D(UnityEngine.Collision2D coll)
	{
		if (coll.gameObject.name == "Ball") GetComponent<UnityEngine.SpriteRenderer>().enabled = false;
	}

	public virtual void Main()
	{
	}

	public IceCream()
	{
	}
}
