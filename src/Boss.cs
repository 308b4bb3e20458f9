/*
 * Moves a player-controlled character with the A and D keys, flipping its x scale to face the
 * walking direction. Movement is blocked while TimePenalty counts down after an ITime message sets
 * it to 10. Every frame the GUIs object is told to show the red wall during the penalty and the
 * blue wall otherwise. After any movement, x is clamped to the range -18 to 18.
 */
using UnityEngine;

public class Boss : MonoBehaviour {
	private float TimePenalty;
	public Sprite[] sprites;
	public float framesPerSecond;
	
	SpriteRenderer spriteRenderer; 
	// Use this for initialization
	void Start () {
		spriteRenderer = renderer as SpriteRenderer;
		spriteRenderer.sprite = sprites[0];
	}
	
	// Update is called once per frame
	void Update () {
		if(TimePenalty == 0)
		{
			GameObject.Find("GUIs").SendMessage("BlueWall");
			if(Input.GetKey(KeyCode.D))               
			{
				transform.localScale = new Vector3(0.7105334f, 0.7105334f,0.7668923f);
				transform.position += new Vector3(0.05f,0,0);
				Animation();
			}
			else if(Input.GetKey(KeyCode.A))
			{
				transform.localScale = new Vector3(-0.7105334f, 0.7105334f,0.7668923f);
				transform.position -= new Vector3(0.05f,0,0);
				Animation();
			}
		}
		else
		{
			GameObject.Find("GUIs").SendMessage("RedWall");
			TimePenalty -= Time.deltaTime;
			// Snapping a small remainder to exactly 0 lets the equality check at the top of Update
			// pass again; repeated float subtraction would seldom land on zero by itself.
			if(TimePenalty < 0.1f)
			{
				TimePenalty = 0;
			}
		}

		CheckWall();
	}
	void Animation()
	{
		int index = (int)(Time.timeSinceLevelLoad * framesPerSecond);
		index = index % sprites.Length;
		spriteRenderer.sprite = sprites[index];
	}
	void CheckWall()
	{
		if(transform.position.x >18)
		{
			transform.position = new Vector3(18, transform.position.y, transform.position.z);
		}
		else if(transform.position.x < -18)
		{
			transform.position = new Vector3(-18, transform.position.y, transform.position.z);
		}
	}
	void ITime()
	{
		TimePenalty=10;
	}
}
