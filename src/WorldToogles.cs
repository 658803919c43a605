/*
 * Awake publishes the instance; SetNumber writes the world number into GlobalObserver, then hands
 * it to every world selector to update its state.
 */
using UnityEngine;

public class WorldToogles : MonoBehaviour
{
    public static WorldToogles inst;
    public Selector[] selectors;

    void Awake()
    {
        inst = this;
    }

    // As CabineToogles, for the world.
    public void SetNumber(int number)
    {
        GlobalObserver.inst.WorldNumber = number;
        foreach (Selector selector in selectors)
            selector.SetCar(number);
    }
}
