/*
 * Loading screen that starts an async load of "mainscene" on Start and copies the load progress
 * into the bar's fill amount each frame until the load is done.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SceneLoading : MonoBehaviour
{
	public Image loadingBar;

    IEnumerator Start()
    {
		yield return LoadLevelWithProgress ("mainscene");
    }
		

	IEnumerator LoadLevelWithProgress(string level)
	{
		AsyncOperation async = SceneManager.LoadSceneAsync (level);
		while (!async.isDone) {
			loadingBar.fillAmount = async.progress;
			yield return null;
		}
	}
}
