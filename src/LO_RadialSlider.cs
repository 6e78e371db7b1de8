/*
 * Mirrors a Slider's value into an Image's radial fill each frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class LO_RadialSlider : MonoBehaviour
{
	[Header("OBJECTS")]
	public Image sliderImage;
	public Slider baseSlider;

	
	void Update()
	{
		// fillAmount spans 0 to 1, so a 0–1 slider maps directly: 0.25 fills a quarter.
		sliderImage.fillAmount = baseSlider.value;
	}
}
