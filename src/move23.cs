/*
 * Runs the player through a level, moving forward at 5 units per second until the static Dead flag
 * is set. It counts pickups whose names start with MEAT, and the 21st pickup wins. A win adds 25
 * to the stored coin total and raises the stored level to at least 24. Touching an object whose
 * name starts with cone or WALL disables swiping and plays a hit sound and animation. After 1.22
 * seconds it stops the animation and shows the menu with the fallen panel.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class move23 : MonoBehaviour
{
	public Text cointext;

	public Text rwdtext;

	public Transform menu;

	public Transform fallen;

	public Transform victory;

	[NonSerialized]
	public static bool Dead;

	public Transform patty;

	public AudioClip hit;

	public int numb;

	public move23()
	{
	}

	public virtual void Start()
	{
		cointext.text = string.Empty + PlayerPrefs.GetInt("coin", 0);
		rwdtext.text = "0";
		Dead = false;
		this.numb = 0;
		patty = transform.Find("D");
		patty.GetComponent<Animation>().Play("run");
	}

	public virtual void Update()
	{
		if (!Dead)
			transform.Translate(Vector3.forward * Time.deltaTime * 5);
	}

	/// <summary>
	/// Unity runs an IEnumerator trigger handler as a coroutine, which lets the hit branch wait
	/// before showing the menu.
	/// </summary>
	public virtual IEnumerator OnTriggerEnter(Collider other)
	{
		if (other.gameObject.name.StartsWith("MEAT"))
		{
			this.numb++;
			Destroy(other.gameObject);
			Debug.Log("number=" + this.numb);
			transform.GetComponent<AudioSource>().Play();
			if (this.numb >= 21)
			{
				Dead = true;
				menu.gameObject.active = true;
				victory.gameObject.active = true;
				int cns = default(int);
				rwdtext.text = "25+";
				cns = PlayerPrefs.GetInt("coin", 0);
				cns += 25;
				PlayerPrefs.SetInt("coin", cns);
				cointext.text = string.Empty + cns;
				patty = transform.Find("D");
				patty.GetComponent<Animation>().Stop();
				if (PlayerPrefs.GetInt("lvl", 0) < 24)
					PlayerPrefs.SetInt("lvl", 24);
			}
		}
		else if (((other.gameObject.name.StartsWith("cone")) || (other.gameObject.name.StartsWith("WALL"))))
		{
			transform.GetComponent<swipe>().enabled = false;
			Dead = true;
			patty = transform.Find("D");
			transform.GetComponent<AudioSource>().PlayOneShot(hit);
			patty.GetComponent<Animation>().Play("Stund Up");
			yield return new WaitForSeconds(1.22f);
			patty.GetComponent<Animation>().Stop();
			menu.gameObject.active = true;
			fallen.gameObject.active = true;
		}
	}

	public virtual void Main()
	{
	}
}
