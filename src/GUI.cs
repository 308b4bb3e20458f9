/*
 * Shows how many objects are left until the count reaches zero, which gives Game Over, or until
 * Win is received. Either ending starts a five-second count, after which the menu scene loads.
 * RedWall and BlueWall recolour a shared wall material, and DecreaseObjectLeft lowers the count.
 */
using UnityEngine;

public class GUI : MonoBehaviour {
	private float	m_fTimer;
	private bool	m_bStartCounter;
	private bool	m_bGameOver;
	private int		m_iObjectLeft = 4;
	public Material m_oWall;
	// Use this for initialization
	void Start () {
		guiText.text = string.Empty;
		m_oWall.color = new Color(0,1,0);
	}
	
	// Update is called once per frame
	void Update () {
		if(m_bStartCounter)
		{
			m_fTimer += Time.deltaTime;
		}
		CheckState();
	}
	void CheckState()
	{
		if(m_bGameOver == false)
		{
			guiText.text = "Object:" + m_iObjectLeft.ToString ();
			// The timer is held at zero during play, so the five-second count starts from the
			// moment the game ends.
			m_fTimer = 0; 
			if(m_iObjectLeft == 0)
			{
				guiText.text = "Game Over";
				m_bGameOver= true;
			}
		}
		else if(guiText.text == "Win" || guiText.text == "Game Over")
		{
			Timer ();
		}
	}

	void Timer()
	{
		m_bStartCounter = true;
		if(m_fTimer>5 && m_bGameOver)
		{
			Application.LoadLevel("menu");
		}
	}
	public void Win()
	{
		guiText.text = "Win";
		m_bGameOver = true;
	}
	public void RedWall()
	{
		m_oWall.color = new Color (1, 0, 0);
	}
	public void BlueWall()
	{
		m_oWall.color = new Color (0, 1, 0);
	}
	void DecreaseObjectLeft()
	{
		m_iObjectLeft--;
	}
}
