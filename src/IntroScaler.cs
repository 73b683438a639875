/*
 * Enables one of three intro layouts by screen aspect ratio (width over height): 0.75 or 0.625
 * within 0.002, and the 9x16 layout otherwise.
 */
using System;
using UnityEngine;

public class IntroScaler : MonoBehaviour {

  public GameObject Screen3x4;
  public GameObject Screen10x16;
  public GameObject Screen9x16;

	// Use this for initialization
	void Awake ()
	{
	  // For example, 768x1024 gives 0.75.
	  if (Math.Abs(((float) Screen.width / Screen.height) - 0.75f) < 0.002f)
	  {
	    Debug.Log("3/4");
	    Screen10x16.SetActive(false);
	    Screen9x16.SetActive(false);
	    Screen3x4.SetActive(true);
	  }
	  else if (Math.Abs(((float)Screen.width / Screen.height) - 0.625f) < 0.002f)
	  {
	    Debug.Log("10/16");
	    Screen10x16.SetActive(true);
      Screen9x16.SetActive(false);
      Screen3x4.SetActive(false);

    }
	  else
	  {
	    Screen10x16.SetActive(false);
	    Screen9x16.SetActive(true);
	    Screen3x4.SetActive(false);
	  }
	}
	

}
