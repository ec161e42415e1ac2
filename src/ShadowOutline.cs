/*
 * When the object starts, adds a drop shadow and an outline to its UI graphic, each with a fixed
 * offset.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShadowOutline : MonoBehaviour {

	Shadow shadowcomponent;
	Outline outlinecomponent;

	void Start () {

		shadowcomponent = gameObject.AddComponent<Shadow>() ;
		outlinecomponent = gameObject.AddComponent<Outline>() ;

		shadowcomponent.effectDistance = new Vector2(-1, -3);
		outlinecomponent.effectDistance = new Vector2(0.4f, -1.1f);
	}

}
