/*
 * Waits for the first key or button press, then plays the "PAK Fade-out" animation and destroys
 * the assigned scriptObject.
 */
using UnityEngine;
using UnityEngine.UI;

public class LO_PressAnyKey : MonoBehaviour
{
	[Header("OBJECTS")]
    public GameObject scriptObject;
	public Animator animatorComponent;
	
	
	
	void Start () 
	{
		// Falls back to an Animator on this same object when none was assigned.
		if (animatorComponent == null)
		{
			animatorComponent = GetComponent<Animator>();
		}
	}

	
	void Update ()
	{
		if (Input.anyKeyDown)
		{
			animatorComponent.Play ("PAK Fade-out");
	        Destroy(scriptObject);
		}
    }
}
