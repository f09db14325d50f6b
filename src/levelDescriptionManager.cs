/*
 * Fills two level-name labels and two description labels from the saved "levels" PlayerPrefs value
 * when the object awakes. Each value from 1 to 8 selects a fixed level name and objective line.
 * The left and main copies of each label always get the same text.
 */
using UnityEngine;
using UnityEngine.UI;

public class levelDescriptionManager : MonoBehaviour {

    public Text leftlevelDescription;
	public Text levelDescription;
    public Text leftlevelName;
    public Text levelNameText;

    string levelString,levelName;
	// Use this for initialization
	void Awake () {

        // Each branch reads the same key again.
        if (PlayerPrefs.GetInt("levels") == 1)
        {
            levelString = "Kill 30 fish before time runs out!";
            levelName = "Level 1";
        }
        
        else if (PlayerPrefs.GetInt("levels") == 2)
        {
            levelString = "catch 50 fish in 2 minutes";
            levelName = "Level 2";
        }
        else if (PlayerPrefs.GetInt("levels") == 3)
        {
            levelString = "kill 70 fish in 3 minutes";
            levelName = "Level 3";
        }
        else if (PlayerPrefs.GetInt("levels") == 4)
        {
            levelString = "survive and kill 80 fish! ";
            levelName = "Level 4";
        }
        else if (PlayerPrefs.GetInt("levels") == 5)
        {
            levelString = "survive predator attack & eat 90 fish!";
            levelName = "Level 5";
        }
        else if (PlayerPrefs.GetInt("levels") == 6)
        {
            levelString = "Eat Atleast 2 Dolphins in 2 minutes to Survive!";
            levelName = "Level 6";
        }
        else if (PlayerPrefs.GetInt("levels") == 7)
        {
            levelString = "Kill 4 Dolphins in 3 minutes!";
            levelName = "Level 7";
        }
        else if (PlayerPrefs.GetInt("levels") == 8)
        {
            levelString = "Kill 3 predators in 3 minutes!";
            levelName = "Level 8";
        }

        // For a levels value outside 1 to 8, including a missing key, which reads as 0, both
        // strings are still null when assigned here.
        leftlevelDescription.text = levelString;
        levelDescription.text = levelString;
        leftlevelName.text = levelName;
        levelNameText.text = levelName;
	}
}
