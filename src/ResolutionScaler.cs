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
		Time.timeScale = (float) 1;
		this.width = Screen.width;
		this.height = Screen.height;
		Debug.Log(this.width / this.height);
		if (this.width / this.height > (float) 1.6 && this.width / this.height < (float) 1.7)
		{
			this.mainCamera.GetComponent<Camera>().orthographicSize = (float) 3.85;
			this.backgroundImage.GetComponent<SpriteRenderer>().sprite = this.ipadSpite;
			{
				float _1 = (float) 1.05;
				Vector3 _0 = this.backgroundImage.transform.localScale;
				float expr_80 = _0.x = _1;
				this.backgroundImage.transform.localScale = _0;
			}
			{
				float _3 = (float) 1.04;
				Vector3 _2 = this.backgroundImage.transform.localScale;
				float expr_9C = _2.y = _3;
				this.backgroundImage.transform.localScale = _2;
			}
		}
		if (this.width / this.height > (float) 1.7 && this.width / this.height < (float) 1.71)
		{
			this.mainCamera.GetComponent<Camera>().orthographicSize = (float) 3.77;
			this.backgroundImage.GetComponent<SpriteRenderer>().sprite = this.ipadSpite;
			{
				float _5 = (float) 1.05;
				Vector3 _4 = this.backgroundImage.transform.localScale;
				float expr_F7 = _4.x = _5;
				this.backgroundImage.transform.localScale = _4;
			}
			{
				float _7 = (float) 1.04;
				Vector3 _6 = this.backgroundImage.transform.localScale;
				float expr_113 = _6.y = _7;
				this.backgroundImage.transform.localScale = _6;
			}
		}
		if (this.width / this.height > (float) 1.33 && this.width / this.height < (float) 1.4)
		{
			this.mainCamera.GetComponent<Camera>().orthographicSize = (float) 4.79;
			this.backgroundImage.GetComponent<SpriteRenderer>().sprite = this.ipadSpite;
			{
				float _9 = (float) 1.05;
				Vector3 _8 = this.backgroundImage.transform.localScale;
				float expr_16E = _8.x = _9;
				this.backgroundImage.transform.localScale = _8;
			}
			{
				float _11 = (float) 1.04;
				Vector3 _10 = this.backgroundImage.transform.localScale;
				float expr_18A = _10.y = _11;
				this.backgroundImage.transform.localScale = _10;
			}
		}
		float _13 = this.width / this.height;
		if (_13 == (float) 1.6)
		{
			this.mainCamera.GetComponent<Camera>().orthographicSize = 4.03f;
			this.backgroundImage.GetComponent<SpriteRenderer>().sprite = this.ipadSpite;
			{
				float _15 = (float) 1.05;
				Vector3 _14 = this.backgroundImage.transform.localScale;
				float expr_1F8 = _14.x = _15;
				this.backgroundImage.transform.localScale = _14;
			}
			{
				float _17 = (float) 1.04;
				Vector3 _16 = this.backgroundImage.transform.localScale;
				float expr_214 = _16.y = _17;
				this.backgroundImage.transform.localScale = _16;
			}
			return;
		}
		if (_13 != (float) 1.5)
		{
			return;
		}
		this.mainCamera.GetComponent<Camera>().orthographicSize = 4.3f;
		this.backgroundImage.GetComponent<SpriteRenderer>().sprite = this.ipadSpite;
		{
			float _19 = (float) 1.05;
			Vector3 _18 = this.backgroundImage.transform.localScale;
			float expr_25D = _18.x = _19;
			this.backgroundImage.transform.localScale = _18;
		}
		{
			float _21 = (float) 1.04;
			Vector3 _20 = this.backgroundImage.transform.localScale;
			float expr_279 = _20.y = _21;
			this.backgroundImage.transform.localScale = _20;
		}
	}
}
