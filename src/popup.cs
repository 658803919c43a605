using UnityEngine;
using UnityEngine.UI;

public class popup : MonoBehaviour
{
    public static popup inst;
    public GameObject window;
    public Text message;

    void Awake()
    {
        inst = this;
    }

    /// <summary>
    /// Shows the popup for a locked item, with the item's name in its text.
    /// </summary>
    public void Init(string name)
    {
        message.text = name;
        window.SetActive(true);
    }
}
