using UnityEngine;
using UnityEngine.UI;

public class LO_RadialSlider : MonoBehaviour
{
	[Header("OBJECTS")]
	public Image sliderImage;
	public Slider baseSlider;
	float currentValue;

	
	void Update()
	{
		currentValue = baseSlider.value / 1.0f;
		// fillAmount is clamped to 0..1, so the slider should use that range.
		sliderImage.fillAmount = currentValue;
	}
}
