using UnityEngine;

public class WorldToogles : MonoBehaviour
{
    public static WorldToogles inst;
    public Selector[] selectors;

    void Awake()
    {
        inst = this;
    }

    /// <summary>
    /// Records the chosen world and shows it selected; the others clear and keep their lock.
    /// </summary>
    public void SetNumber(int number)
    {
        GlobalObserver.inst.WorldNumber = number;
        foreach (Selector selector in selectors)
            selector.SetCar(number);
    }
}
