using System.Reflection;
using UnityEngine;

/// <summary>
/// Builds the two levels in code, as the engine would load them from their scenes; the art is
/// blank placeholder sprites.
/// </summary>
public static class Levels
{
	public static void Build(string level)
	{
		if(level == "menu")
		{
			MenuControl menu = new GameObject("Menu").AddComponent<MenuControl>();
			menu.a_oPlay = Text("Play", "Play");
			menu.a_oHowToPlay = Text("How To Play", "How To Play");
			menu.a_oExit = Text("Exit", "Exit");
			menu.a_oHowToPlay1 = Text("How To Play Text", "One worker is a thief: click it before it steals all the cash. " +
				"The accountant shows everyone's balance, the secretary their earn rate; the thief's balance is a smaller " +
				"multiple of its rate. A wrong guess freezes you for 10 seconds. A and D walk.");
		}
		else if(level == "game")
		{
			Body<Boss>("Boss", 0, "boss");
			new GameObject("Main Camera").AddComponent<Camera>();
			GameObject guis = new GameObject("GUIs");
			guis.AddComponent<GUIText>();
			guis.AddComponent<GUI>().m_oWall = new Material();
			Body<Accountent>("Accountant", -8, "accountant");
			Body<Secretery>("Secretary", 8, "secretary");
			// The thief takes a place among the workers by chance and looks like one of them.
			int thief = Random.Range(1, 5);
			for(int i = 1; i <= 4; i++)
			{
				GameObject worker = i == thief ? Body<Theif>("Worker" + i, 7.5f * i - 20.25f, "worker") : Body<Worker>("Worker" + i, 7.5f * i - 20.25f, "worker");
				worker.tag = "Player";
			}
			string[] props = { "cash", "Laptop", "Phone", "cash", "Art", "Sandwich", "cash", "PotPlants", "Statues", "cash", "Trophies" };
			for(int i = 0; i < props.Length; i++)
			{
				Prop(props[i], 2.5f * i - 14, props[i]);
			}
		}
	}
	static GUIText Text(string name, string text)
	{
		GUIText guiText = new GameObject(name).AddComponent<GUIText>();
		guiText.text = text;
		return guiText;
	}
	static GameObject Prop(string name, float x, string art)
	{
		GameObject prop = new GameObject(name);
		prop.transform.position = new Vector3(x, 0, 0);
		prop.AddComponent<SpriteRenderer>().sprite = new Sprite { name = art };
		prop.AddComponent<Collider2D>();
		return prop;
	}
	/// <summary>
	/// A walker with its script, two frames of art and, where the script has m_oTextMesh, a label
	/// object holding its TextMesh.
	/// </summary>
	static GameObject Body<T>(string name, float x, string art) where T : MonoBehaviour, new()
	{
		GameObject body = Prop(name, x, art + "0");
		T script = body.AddComponent<T>();
		Set(script, "sprites", new Sprite[] { new Sprite { name = art + "0" }, new Sprite { name = art + "1" } });
		Set(script, "framesPerSecond", 4f);
		if(typeof(T).GetField("m_oTextMesh") != null)
		{
			GameObject label = new GameObject(name + " label");
			label.transform.localScale = new Vector3(0.2666f, 0.2666f, 1);
			Set(script, "m_oText", label);
			Set(script, "m_oTextMesh", label.AddComponent<TextMesh>());
		}
		return body;
	}
	static void Set(MonoBehaviour script, string field, object value)
	{
		FieldInfo info = script.GetType().GetField(field);
		if(info != null)
		{
			info.SetValue(script, value);
		}
	}
}
