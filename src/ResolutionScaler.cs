/*
 * On start, resets Time.timeScale to 1, reads the screen size and picks a camera orthographic size
 * from the width-to-height ratio. Three open ratio bands and two exact ratios each set their own
 * size. Each of these matches also swaps the background sprite for ipadSpite and scales the
 * background to 1.05 by 1.04. Any other ratio keeps the scene's own settings.
 */
using System;
using UnityEngine;
[Serializable]
public class ResolutionScaler : MonoBehaviour
{
	public GameObject mainCamera;
	public GameObject backgroundImage;
	public Sprite ipadSpite;
	public float width;
	public float height;
	
	public virtual void Start()
	{
		// timeScale is global and outlasts scene loads, so setting it here restarts normal time
		// whatever value it was left at.
		Time.timeScale = 1;
		this.width = Screen.width;
		this.height = Screen.height;
		Debug.Log(this.width / this.height);
		// The bands are open at both ends and do not overlap, so at most one branch applies. For
		// example, 2048 by 1536 gives 1.333…, which falls only in the third band and yields size
		// 4.79. 1920 by 1080 gives 1.777… and matches no band.
		if (this.width / this.height > 1.6f && this.width / this.height < 1.7f)
		{
			this.mainCamera.GetComponent<Camera>().orthographicSize = 3.85f;
			this.backgroundImage.GetComponent<SpriteRenderer>().sprite = this.ipadSpite;
			{
				Vector3 _0 = this.backgroundImage.transform.localScale;
				_0.x = 1.05f;
				this.backgroundImage.transform.localScale = _0;
			}
			{
				Vector3 _2 = this.backgroundImage.transform.localScale;
				_2.y = 1.04f;
				this.backgroundImage.transform.localScale = _2;
			}
		}
		if (this.width / this.height > 1.7f && this.width / this.height < 1.71f)
		{
			this.mainCamera.GetComponent<Camera>().orthographicSize = 3.77f;
			this.backgroundImage.GetComponent<SpriteRenderer>().sprite = this.ipadSpite;
			{
				Vector3 _4 = this.backgroundImage.transform.localScale;
				_4.x = 1.05f;
				this.backgroundImage.transform.localScale = _4;
			}
			{
				Vector3 _6 = this.backgroundImage.transform.localScale;
				_6.y = 1.04f;
				this.backgroundImage.transform.localScale = _6;
			}
		}
		if (this.width / this.height > 1.33f && this.width / this.height < 1.4f)
		{
			this.mainCamera.GetComponent<Camera>().orthographicSize = 4.79f;
			this.backgroundImage.GetComponent<SpriteRenderer>().sprite = this.ipadSpite;
			{
				Vector3 _8 = this.backgroundImage.transform.localScale;
				_8.x = 1.05f;
				this.backgroundImage.transform.localScale = _8;
			}
			{
				Vector3 _10 = this.backgroundImage.transform.localScale;
				_10.y = 1.04f;
				this.backgroundImage.transform.localScale = _10;
			}
		}
		float ratio = this.width / this.height;
		// 1280 by 800 divides to the same float as 1.6f and lands here with size 4.03. The first
		// band skipped it because that band needs a ratio above 1.6.
		if (ratio == 1.6f)
		{
			this.mainCamera.GetComponent<Camera>().orthographicSize = 4.03f;
			this.backgroundImage.GetComponent<SpriteRenderer>().sprite = this.ipadSpite;
			{
				Vector3 _14 = this.backgroundImage.transform.localScale;
				_14.x = 1.05f;
				this.backgroundImage.transform.localScale = _14;
			}
			{
				Vector3 _16 = this.backgroundImage.transform.localScale;
				_16.y = 1.04f;
				this.backgroundImage.transform.localScale = _16;
			}
			return;
		}
		// Likewise, a ratio of 1.5, as from 960 by 640, gets size 4.3, and every other ratio
		// leaves here.
		if (ratio != 1.5f)
		{
			return;
		}
		this.mainCamera.GetComponent<Camera>().orthographicSize = 4.3f;
		this.backgroundImage.GetComponent<SpriteRenderer>().sprite = this.ipadSpite;
		{
			Vector3 _18 = this.backgroundImage.transform.localScale;
			_18.x = 1.05f;
			this.backgroundImage.transform.localScale = _18;
		}
		{
			Vector3 _20 = this.backgroundImage.transform.localScale;
			_20.y = 1.04f;
			this.backgroundImage.transform.localScale = _20;
		}
	}
}
