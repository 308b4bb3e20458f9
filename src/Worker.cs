/*
 * Makes a worker wander like the other staff, at a speed and tint chosen at random per instance.
 * Its balance grows each second, and its label shows either the balance or the earn rate,
 * depending on Input messages. A click asks every Player-tagged object to show its balance and
 * sends ITime to Boss, which blocks the boss's movement for a ten-second penalty.
 */
using UnityEngine;

public class Worker : MonoBehaviour {
	public GameObject m_oText;
	public TextMesh m_oTextMesh;
	public Sprite[] sprites;
	public float framesPerSecond;
	
	SpriteRenderer spriteRenderer; 

	private int m_iEarnRate;
	private int m_iMultiplier;
	private float m_fBalance;
	
	private bool	m_bShowmoney;
	private bool	m_bShowEarn;
	
	Color[] RandomColor;
	int ColorSize = 2;
	
	bool HasTarget;
	Vector3 m_oTarget, m_oVelocity;
	
	private float timer;
	// Use this for initialization
	void Start () {
		
		RandomColor = new Color[ColorSize];
		RandomColor [0] = new Color (1, 1, 0.5f);
		RandomColor [1] = new Color (0f, 0f, 1);
		
		spriteRenderer = renderer as SpriteRenderer;
		m_oTextMesh.text = string.Empty;
		// Int Range(0, ColorSize) returns 0 or 1, one of the two colour slots.
		spriteRenderer.color = RandomColor [Random.Range (0, ColorSize)];
		m_iEarnRate = Random.Range (5, 20);
		// The integer ranges exclude their maximum, so the earn rate is 5 to 19 and the multiplier
		// is 4 to 7; for example, 12 × 5 gives a starting balance of 60.
		m_iMultiplier = Random.Range (4, 8);
		m_fBalance = m_iEarnRate * m_iMultiplier;
		// The float overload of Random.Range includes both ends, so each worker moves 0.01 to
		// 0.015 units per frame. This keeps the step well inside the ±0.3 dead zone around the
		// target.
		m_oVelocity = new Vector3(Random.Range(0.01f,0.015f),0,0);
	}
	
	// Update is called once per frame
	void Update () {
		CheckTarget();
		MoveToTarget();
		Animation ();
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
			
			// When the new target lies to the left, the label is flipped here. MoveToTarget then
			// overwrites the label's x scale with ±0.2666 on each step.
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
			transform.position += m_oVelocity;
		}
		else if((m_oTarget.x - transform.position.x)< -0.3)
		{
			m_oText.transform.localScale = new Vector3(-0.2666f,
			                                           m_oText.transform.localScale.y,
			                                           m_oText.transform.localScale.z);
			transform.localScale  = new Vector3(-0.4f,0.4f,1.0f);
			transform.position -= m_oVelocity;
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
			player.SendMessage ("Input", "Money");

		}
		// Each click restarts the boss penalty at ten seconds, even if a penalty is already
		// counting down.
		GameObject.Find ("Boss").SendMessage ("ITime");
	}
	void Input(string a_oShowtype)
	{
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
	void Balance()
	{
		timer += Time.deltaTime;
		// One earn-rate unit is added per elapsed second. For example, a rate of 10 adds about 100
		// over ten seconds, slightly less because the overshoot is dropped on each reset.
		if(timer > 1)
		{
			m_fBalance += m_iEarnRate;
			timer = 0;
		}
	}
	void DisplayText()
	{
		// Balance only grows by whole earn-rate steps, so the int cast shows the exact value, for
		// example "$60".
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
}
