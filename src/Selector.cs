/*
 * Button for one item in a Cabine or World list, with lock, selectable and selected states shown
 * by LockObject and SelectedObject. Awake loads the lock state from a PlayerPrefs int keyed by the
 * GameObject's name, where 0 means locked and 1 unlocked. It then hooks the click. A locked item
 * opens popup.inst with that name. Any other item reports its number to CabineToogles or
 * WorldToogles. SetCar is how the chosen number comes back: the matching item is selected and the
 * rest are cleared.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Selector : MonoBehaviour {
    public typetoogle thisType;
    public ToogleStatus status = ToogleStatus.selectable;
    public int number;
    public GameObject SelectedObject;
    public GameObject LockObject;
    void Awake()
	{
        Unlocker();
        GetComponent<Button>().onClick.AddListener(() =>
                                          {
                                              if (this.status == ToogleStatus.@lock)
                                                  popup.inst.Init(this.gameObject.name);
                                              else
                                              {
                                                  status = ToogleStatus.selected;
                                                  switch (thisType)
                                                  {
                                                      case typetoogle.Cabine:
                                                          CabineToogles.inst.SetNumber(number);
                                                          break;
                                                      case typetoogle.World:
                                                          WorldToogles.inst.SetNumber(number);
                                                          break;
                                                  }
                                              }
                                          });

	}

    public void SetCar(int actualNumber)
    {
        // A non-matching item keeps its lock: a locked item stays locked and any other becomes
        // selectable.
        if (actualNumber != number)
            NotSelect(status==ToogleStatus.@lock);
        else Select();
    }

    void NotSelect(bool isLock = false)
    {
        SelectedObject.SetActive (false);
        status = isLock ? ToogleStatus.@lock : ToogleStatus.selectable;
        LockObject.SetActive(isLock);
    }

    public void Unlocker()
    {

        // The status set in the Inspector is only the default. With no saved key it is stored as 0
        // or 1, and an existing key overrides it.
        bool locked = status == ToogleStatus.@lock;
        if (PlayerPrefs.HasKey(this.gameObject.name)){
            locked = PlayerPrefs.GetInt(this.gameObject.name) == 0;
        }
        else
            PlayerPrefs.SetInt(this.gameObject.name, locked ? 0 : 1);
        // An unlocked item numbered 0 starts selected, and every other unlocked item starts
        // selectable.
        ToogleStatus unlockedStatus = number == 0 ? ToogleStatus.selected : ToogleStatus.selectable;
        status = locked ? ToogleStatus.@lock : unlockedStatus;
        LockObject.SetActive(locked);
        SelectedObject.SetActive(status == ToogleStatus.selected);
    }

    void Select()
    {
        if (status == ToogleStatus.@lock){
            Debug.LogError(" Logickal Error, Cabine is locking");
            SelectedObject.SetActive(false);
            status = ToogleStatus.@lock;
        } 
        status = ToogleStatus.selected;
        SelectedObject.SetActive(true);
    }

    void Update () {

	}
}
