/*
 * Plays collision sounds. The first hit on the basket bottom plays the finish clip, and other hits
 * alternate two bounce clips by hit parity, never cutting off a clip that is already playing.
 */
using UnityEngine;

[System.Serializable]
public class BalLSound : MonoBehaviour
{
	public AudioClip bounceMain;
	public AudioClip bounce2;
	public AudioClip bounce3;
	public AudioClip bounceFinish;
	public int bounceCount = 0;
	public int isFinish = 0;
	public void Start ()
	{
		
		
		
	}
	
	public void FixedUpdate () {
	
	// Restarts the parity every physics step while the player's gravity is off.
	if (GameObject.FindWithTag("Player").GetComponent<Rigidbody2D>().gravityScale == 0) 
		bounceCount = 0;
	}
	
	
	public void OnCollisionEnter2D(Collision2D coll) 
	{
		if(coll.gameObject.name=="Basket_bottom")isFinish +=1;
	
	if(isFinish==1 && coll.gameObject.name=="Basket_bottom")
	{
				bounceCount = 0;
			GetComponent<AudioSource>().clip = bounceFinish;
			GetComponent<AudioSource>().Play();
	}
	
		// After the finish hit the count becomes 1, but the finish clip is still playing, so it
		// blocks the bounce clip.
		if(coll.gameObject)
			bounceCount++;
	
	
		if(bounceCount%2 == 0)
		{
			if(!GetComponent<AudioSource>().isPlaying)
			{
				GetComponent<AudioSource>().clip = bounce3;
				GetComponent<AudioSource>().Play();
			}
		}
		else
		if(!GetComponent<AudioSource>().isPlaying)
		{
			GetComponent<AudioSource>().clip = bounceMain;
			GetComponent<AudioSource>().Play();
		}
	}
}
