/*
 * Shows a slider value in the attached Text as a rounded percentage.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Slider value show.
/// </summary>
public class SliderValuePass : MonoBehaviour {
    private Text progress;

    void Start()
    {
        progress = GetComponent<Text>();
    }

    public void UpdateProgress(float content)
    {
        // For example, 0.456 becomes 45.6, rounds to 46, and shows as 46%.
        progress.text = (Mathf.Round(content * 100)).ToString() + "%";
    }
}
