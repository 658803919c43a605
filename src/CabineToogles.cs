using UnityEngine;

public class CabineToogles : MonoBehaviour
{
    public static CabineToogles inst;
    public Selector[] selectors;

    void Awake()
    {
        inst = this;
    }

    /// <summary>
    /// Records the chosen cabin and shows it selected; the others clear and keep their lock.
    /// </summary>
    public void SetNumber(int number)
    {
        GlobalObserver.inst.cabineNumber = number;
        foreach (Selector selector in selectors)
            selector.SetCar(number);
    }
}
