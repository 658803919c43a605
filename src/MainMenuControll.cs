/*
 * Runs the main menu. On Start it keeps the screen from sleeping, requests webcam permission and
 * wires three buttons. One button loads scene index 1 and calls SceneLoading on
 * AdMobController.Instance; the other two open the URL fields. In every frame, releasing Escape
 * quits the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Runtime.Remoting.Messaging;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class MainMenuControll : MonoBehaviour
{
    public string URL_PrivatePolice = "this is URL on Priv police";
    public string URL_MORE_GAMES = "market://search?q=pub:";

    public Button _Do;
    public Button _More;
    public Button _PrivPolice;
    // Use this for initialization
    void Start()
    {
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        Application.RequestUserAuthorization(UserAuthorization.WebCam);
       
        _Do.onClick.AddListener(() =>
        {
            SceneManager.LoadScene(1);
            AdMobController.Instance.SceneLoading();
        });
        _More.onClick.AddListener(() =>
        {
            // The URL field is read when the button is clicked, not when the listener is added, so
            // a change to the public field still takes effect later.
            Application.OpenURL(URL_MORE_GAMES);
        });
        _PrivPolice.onClick.AddListener(() =>
        {
            Application.OpenURL(URL_PrivatePolice);
        });
    }
	
    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            Application.Quit();
        }
    }
    
    
}
