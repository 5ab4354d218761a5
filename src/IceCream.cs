[System.Serializable]
public class IceCream : UnityEngine.MonoBehaviour
{
	public virtual void OnCollisionEnter2D(UnityEngine.Collision2D coll)
	{
		if (((UnityEngine.Object)coll.gameObject).name == "Ball") ((UnityEngine.Renderer)GetComponent<UnityEngine.SpriteRenderer>()).enabled = false;
	}

	public virtual void Main()
	{
	}

	public IceCream()
	{
	}
}
