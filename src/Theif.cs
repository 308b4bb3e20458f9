/*
 * Makes the thief wander like the staff, with a floating label whose x scale follows its walking
 * direction. Its balance grows once a second, and a click reports a win to the GUIs object.
 * Touching an object named "cash" lowers the GUI object count and destroys that object, while the
 * other named props only log. Input messages choose whether the label shows the balance or the
 * earn rate.
 */
using UnityEngine;

public class Theif : MonoBehaviour {
	public TextMesh m_oTextMesh;
	public GameObject m_oText;
	public Sprite[] sprites;
	public float framesPerSecond;
	
	SpriteRenderer spriteRenderer; 
	public GameObject m_oCamera;
	
	private int m_iEarnRate;
	private int m_iMultiplier;
	private float m_fBalance;
	
	private bool	m_bShowmoney;
	private bool	m_bShowEarn;
	
	bool HasTarget;
	Vector3 m_oTarget;
	
	private float timer;
	
	// Use this for initialization
	void Start () {
		spriteRenderer = renderer as SpriteRenderer;
		m_oTextMesh.text = string.Empty;
		spriteRenderer.color = new Color (0f, 0f, 1);
		// The integer ranges exclude their maximum, so the earn rate is 5 to 19 and the multiplier
		// is 2 or 3; for example, 10 × 3 gives a starting balance of 30.
		m_iEarnRate = Random.Range (5, 20);
		m_iMultiplier = Random.Range (2, 4);
		m_fBalance = m_iEarnRate * m_iMultiplier;
	}
	
	// Update is called once per frame
	void Update () {
		Animation ();
		CheckTarget();
		MoveToTarget();
		Balance();
		DisplayText();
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
			
			// The label is mirrored when the new target lies to the left. MoveToTarget then sets
			// the label's x scale to ±0.2666 on every step anyway.
			if((m_oTarget.x - transform.position.x) < -0.3f)
			{
				m_oText.transform.localScale = new Vector3(m_oText.transform.localScale.x * -1,
				                                           m_oText.transform.localScale.y,
				                                           m_oText.transform.localScale.z);
			}
		}
	}
	void MoveToTarget()
	{
		if((m_oTarget.x - transform.position.x) > 0.3f)
		{
			m_oText.transform.localScale = new Vector3(0.2666f,
			                                           m_oText.transform.localScale.y,
			                                           m_oText.transform.localScale.z);
			transform.localScale = new Vector3(0.4f,0.4f,1.0f);
			transform.position += new Vector3(0.02f,0,0);
		}
		else if((m_oTarget.x - transform.position.x)< -0.3)
		{
			transform.localScale  = new Vector3(-0.4f,0.4f,1.0f);
			transform.position -= new Vector3(0.02f,0,0);
			m_oText.transform.localScale = new Vector3(-0.2666f,
			                                           m_oText.transform.localScale.y,
			                                           m_oText.transform.localScale.z);
		}
		else if (m_oTarget.x - transform.position.x < 0.3f)
		{
			if((m_oTarget.x - transform.position.x) > -0.3)
			{
				HasTarget = false;
			}
		}
	}
	
	void OnTriggerEnter2D(Collider2D collider)
	{
		// Only "cash" affects the GUI count. Destroying it right away means that object cannot
		// trigger the count a second time.
		if (collider.gameObject.name == "cash")
		{
			GameObject.Find("GUIs").SendMessage("DecreaseObjectLeft");
			Destroy (collider.gameObject);
			return;
		}
		else if (collider.gameObject.name == "Laptop")
		{
			Debug.Log ("something has hit me");
			return;
		}
		else if (collider.gameObject.name == "Phone")
		{
			Debug.Log ("something has hit me");
			return;
		}
		else if (collider.gameObject.name == "Art")
		{
			Debug.Log ("something has hit me");
			return;
		}
		else if (collider.gameObject.name == "Sandwich")
		{
			Debug.Log ("something has hit me");
			return;
		}
		else if (collider.gameObject.name == "PotPlants")
		{
			Debug.Log ("something has hit me");
			return;
		}
		else if (collider.gameObject.name == "Statues")
		{
			Debug.Log ("something has hit me");
			return;
		}
		
		else if (collider.gameObject.name == "Trophies")
		{
			Debug.Log ("something has hit me");
			return;
		}
	}
	
	void OnMouseDown()
	{
		// A click wins the game regardless of how many objects are left.
		GameObject.Find("GUIs").SendMessage("Win");
	}
	void Balance()
	{
		timer += Time.deltaTime;
		// Once more than a second has built up, one earn-rate unit is added. Resetting the timer
		// to 0 discards the overshoot, so payouts come slightly less often than once per second.
		if(timer > 1)
		{
			m_fBalance += m_iEarnRate;
			timer = 0;
		}
	}
	
	void DisplayText()
	{
		// Until an Input message arrives, both flags are false, so the label keeps the empty text
		// set in Start.
		if(m_bShowmoney)
		{
			int balance = (int)m_fBalance;
			m_oTextMesh.text = "$" + balance.ToString();
		}
		else if(m_bShowEarn)
		{
			m_oTextMesh.text = "$" + m_iEarnRate.ToString() +"/h";
		}
	}
	void Input(string a_oShowtype)
	{
		// Both flags are cleared first so that at most one mode is active. Any other string stops
		// the updates but leaves the last text showing.
		m_bShowEarn = false;
		m_bShowmoney = false;
		if(a_oShowtype == "Money")
		{
			m_bShowmoney = true;
		}
		else if(a_oShowtype == "EarnMoney")
		{
			m_bShowEarn = true;
		}
	}
}
