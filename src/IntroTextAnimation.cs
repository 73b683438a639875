using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class IntroTextAnimation : MonoBehaviour
{
    private Text _text; // text box UI for the text to be printed on

    void Start()
    {
        _text = GetComponent<Text>(); // Getting the component
        _text.text = string.Empty;
    }

    /// <summary>
    /// Stops typing midway; the partly typed text stays on screen.
    /// </summary>
    private void OnDisable()
    {
        StopAllCoroutines();
    }

    /// <summary>
    /// Appends to whatever text is already shown. A second call during typing interleaves both
    /// strings.
    /// </summary>
    public void Show(string text)
    {
        StartCoroutine(TextCoroutine(text));
    }

    private IEnumerator TextCoroutine(string text)
    {
        foreach (char c in text) // Go through each character in the string
        {
            _text.text += c; // append the required character
            // A 40-character string takes about 2 seconds.
            yield return new WaitForSeconds(0.05f); // Wait for 0.05 seconds
        }
    }
}
