/*
 * Acts as a mouse-driven button: it plays SelectSound on hover, tints cyan while over and white on
 * exit, and on click plays SelectDownSound and opens a web page.
 */
using UnityEngine;
public class Norviren : MonoBehaviour {
public AudioClip SelectSound;
public AudioClip SelectDownSound;

 private void OnMouseEnter()
	{
		audio.clip = SelectSound;
      	audio.Play();
	}

	private void OnMouseOver()
	{
		renderer.material.color = Color.cyan;
	}
	private void OnMouseExit()
	{
		renderer.material.color = Color.white;
	} 

	//make button clickable and open the website
	private void OnMouseDown()
	{
		audio.clip = SelectDownSound;
      	audio.Play();
		Application.OpenURL ("http://studio.example/");
	} 
}
