/*
 * Declares the train, door and screen states nested in Enums, plus the top-level toggle kinds and
 * toggle statuses; each enum with explicit values numbers its members from zero.
 */
using UnityEngine;

public class Enums
{

    public enum TrainState
    {
        Move = 0,//На поезде не на станции
        Station = 1,//На станции и на поезде
        None = 2
    }

    public enum DoorState
    {
        Opened = 0,
        Closed = 1,
        None = 2
    }

    public enum ScreenState
    {
        StartScreen = 0,
        ChooseScreen = 1,
        ChooseScreenCabin = 2,
        GameScreen = 3,
        ShareMenu = 4,
        Achievements = 5,
        MissionComplete = 6,
        ShopMenu = 7,
        MissionNext = 8

    }

}

public enum typetoogle
{
    Cabine,
    World
}

public enum ToogleStatus
{
    selectable,
    selected,
    /// <summary>
    /// The @ prefix lets the C# keyword lock serve as a member name.
    /// </summary>
    @lock
}
