using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Passes one typed action on to the scene, then lets a frame pass: "Method [arg]" taps a button,
/// "key A", "touch Tag" / "leave Tag" (the vehicles enter / leave a trigger), "wait seconds", "show name".
/// </summary>
public static class Actions {

	public static void Do(string line)
	{
		string[] words = line.Trim ().Split (' ', 2);
		string rest = words.Length > 1 ? words [1] : null;
		switch(words [0])
		{
		case "wait":
			FrameLoop.Run (float.Parse (rest, CultureInfo.InvariantCulture));
			break;
		case "key":
			FrameLoop.ReleaseKey (Enum.Parse<KeyCode> (rest));
			break;
		case "touch":
			Trigger ("OnTriggerEnter", rest);
			break;
		case "leave":
			Trigger ("OnTriggerExit", rest);
			break;
		case "show":
			Show (rest);
			break;
		default:
			Tap (words [0], rest);
			break;
		}
		FrameLoop.Step ();
	}

	/// <summary>
	/// Calls the public method of that name on every active script that has it, with the argument
	/// converted to its parameter, or the parameter's default when none is typed.
	/// </summary>
	static void Tap(string method, string arg)
	{
		foreach(MonoBehaviour script in UnityEngine.Object.FindObjectsOfType<MonoBehaviour> ())
		{
			MethodInfo tapped = script.GetType ().GetMethod (method);
			if(tapped != null)
			{
				tapped.Invoke (script, tapped.GetParameters ().Select (p => arg == null ? p.DefaultValue : Convert.ChangeType (arg, p.ParameterType)).ToArray ());
			}
		}
	}

	static void Trigger(string message, string tag)
	{
		Collider contact = new GameObject (tag).AddComponent<Collider> ();
		contact.gameObject.tag = tag;
		foreach(GameObject go in UnityEngine.Object.FindObjectsOfType<GameObject> ())
		{
			go.SendMessage (message, contact);
		}
	}

	static void Show(string name)
	{
		GameObject go = UnityEngine.Object.FindObjectsOfType<GameObject> (true).FirstOrDefault (g => g.name == name);
		if(go is null)
		{
			FrameLoop.Print ("show", "no object " + name);
			return;
		}
		string line = name + (go.activeSelf ? " active" : " inactive") + " at " + go.transform.position;
		if(go.GetComponent<Text> () is Text text)
		{
			line += ", text \"" + text.text + "\"";
		}
		if(go.GetComponent<Image> () is Image image)
		{
			line += ", sprite " + image.sprite?.name + ", fill " + image.fillAmount.ToString ("0.##", CultureInfo.InvariantCulture);
		}
		if(go.GetComponent<Button> () is Button button)
		{
			line += ", interactable " + button.interactable;
		}
		FrameLoop.Print ("show", line);
	}
}
