using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shared static score, set to zero when this component starts.
/// </summary>
public class scoreManager : MonoBehaviour
{
	public static int score;
	public Text scoreText;
	// Use this for initialization
	void Start () 
	{
		score = 0;
	}
	

}
