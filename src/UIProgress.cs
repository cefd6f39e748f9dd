/*
 * Thin wrapper over a progress Slider and two Text labels: Awake clears all three, and the public
 * setters update them later.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIProgress : MonoBehaviour
{
    public Slider slider;
    public Text textHint;
    public Text textProgress;

    void Awake()
	{
		slider.value = 0;
	    textHint.text = string.Empty;
	    textProgress.text = string.Empty;
	}

    void Start()
	{
	}

    void Update()
	{
	}

    public void SetProgress(int percent)
    {
        // The int is assigned directly, so it reads as a percent only when the slider's range is 0
        // to 100.
        slider.value = percent;
    }

    public void SetTextProgress(string _text)
    {
        textProgress.text = _text;
    }

    public void SetTextHint(string _text)
    {
        textHint.text = _text;
    }
}
