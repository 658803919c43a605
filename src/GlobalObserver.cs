/*
 * Keeps cabine and world numbers on one shared static instance, inst.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class GlobalObserver
{
    public int cabineNumber;
    public int WorldNumber;

    public static GlobalObserver inst = new GlobalObserver();

}
