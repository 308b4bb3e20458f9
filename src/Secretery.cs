/*
 * Wanders along x between random targets and faces the direction it walks. A click asks every
 * Player-tagged object to show its earn rate instead of its balance. Each frame animates, picks a
 * new target if the previous one was reached, and then steps 0.015 units towards it.
 */
using UnityEngine;

public class Secretery : MonoBehaviour {
	public TextMesh m_oTextMesh;
	public Sprite[] sprites;
	public float framesPerSecond;
	
	bool HasTarget;
	Vector3 m_oTarget;
	private SpriteRenderer spriteRenderer; 
	// Use this for initialization
	void Start () {
		spriteRenderer = renderer as SpriteRenderer;
		m_oTextMesh.text = string.Empty;
	}
	
	// Update is called once per frame
	void Update () {
		Animation ();
		CheckTarget();
		MoveToTarget();
	}
	void Animation()
	{
		int index = (int)(Time.timeSinceLevelLoad * framesPerSecond);
		index = index % sprites.Length;
		spriteRenderer.sprite = sprites[index];
	}
	void CheckTarget()
	{
		if(!HasTarget)
		{
			m_oTarget = new Vector3 (Random.Range (-15, 15), transform.position.y, transform.position.z);
			HasTarget = true;
		}
	}
	void MoveToTarget()
	{
		// A dead zone of ±0.3 surrounds the target. Outside it the character steps towards the
		// target; inside it HasTarget is cleared. The step of 0.015 is far smaller than the zone's
		// width of 0.6, so a step cannot jump past the zone.
		if((m_oTarget.x - transform.position.x) > 0.3f)
		{
			transform.localScale = new Vector3(0.4f,0.4f,1.0f);
			transform.position += new Vector3(0.015f,0,0);
		}
		else if((m_oTarget.x - transform.position.x)< -0.3)
		{
			transform.localScale  = new Vector3(-0.4f,0.4f,1.0f);
			transform.position -= new Vector3(0.015f,0,0);
		}
		else if (m_oTarget.x - transform.position.x < 0.3f)
		{
			if((m_oTarget.x - transform.position.x) > -0.3)
			{
				HasTarget = false;
			}
		}
	}
	void OnMouseDown()
	{
		GameObject[] players = GameObject.FindGameObjectsWithTag ("Player");
		foreach (GameObject player in players) {
			player.SendMessage ("Input", "EarnMoney");
		}
	}
}
