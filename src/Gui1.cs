/*
 * Shows the coin count each frame, and once more than two coins are collected it sets
 * Init.gameMoney to 50 and loads mainScene.
 */
using UnityEngine;

public class Gui1 : MonoBehaviour
{
	GameObject ptext;
	public static int points = 0;

	void Start ()
	{
		ptext = GameObject.Find("pointtext");
		points = 0;
	}

	void Update ()
	{
		ptext.guiText.text = "Coins collected: " + points;

		if (points > 2) {
			Init.gameMoney = 50;
			Application.LoadLevel("mainScene");
		}
	}
}
