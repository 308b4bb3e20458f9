/*
 * Runs a three-entry keyboard menu. The arrow keys move a selection that wraps within 1 to 3, the
 * selected entry turns blue and the others white, and Return either loads the game scene, reveals
 * the help text or quits.
 */
using UnityEngine;

public class MenuControl : MonoBehaviour {

	public GUIText a_oPlay;
	public GUIText a_oHowToPlay;
	public GUIText a_oExit;
	
	public GUIText a_oHowToPlay1;
	
	private int m_iSelection = 1;
	void Start () 
	{
		a_oHowToPlay1.enabled = false;
	}
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.DownArrow))
		{
			m_iSelection++;
		}
		else if(Input.GetKeyDown(KeyCode.UpArrow))
		{
			m_iSelection--;
		}	
		// The selection wraps at both ends: Up from 1 gives 0, which is reset to 3, and Down from
		// 3 gives 4, which is reset to 1.
		if(m_iSelection < 1)
		{
			m_iSelection = 3;
		}
		else if(m_iSelection >3)
		{
			m_iSelection = 1;
		}
		
		if(m_iSelection == 1)
		{
			a_oHowToPlay.material.color = new Color(1,1,1);
			a_oExit.material.color = new Color(1,1,1);
			a_oPlay.material.color = new Color(0,0,1);
		}
		else if(m_iSelection ==2)
		{
			a_oPlay.material.color = new Color(1,1,1);
			a_oExit.material.color = new Color(1,1,1);
			a_oHowToPlay.material.color = new Color(0,0,1);
		}
		else if(m_iSelection ==3)
		{
			a_oPlay.material.color = new Color(1,1,1);
			a_oHowToPlay.material.color = new Color(1,1,1);
			a_oExit.material.color = new Color(0,0,1);
		}
		
		CheckEnter();
		
	}
	void CheckEnter()
	{
		if(Input.GetKeyDown(KeyCode.Return))
		{
			if(m_iSelection == 1)
			{
				Application.LoadLevel("game");
			}
			else if(m_iSelection == 2)
			{
				// Start disables this help text, and nothing in this class hides it again after it
				// is shown.
				a_oHowToPlay1.enabled = true;
			}
			else if(m_iSelection == 3)
			{
				Application.Quit();	
			}
		}
	}
}
