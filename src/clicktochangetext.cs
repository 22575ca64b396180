/*
 * Sets the linked UI Text to the word passed to changeWord.
 */
using UnityEngine;
using UnityEngine.UI;

public class clicktochangetext : MonoBehaviour
{
    public Text textshowed;
    public void changeWord(string word)
    {
        textshowed.text = word;
    }
}
