using System;
using UnityEngine;

/// <summary>
/// The game's numbers as the test panel edits them.
/// </summary>
public class WhackAMoleDataHelp : MonoBehaviour
{
    public float speedInit;
    public float speedRate;
    public float speedLimit;
    public float createInit;
    public float createRate;
    public float createLimit;
    public int gameTime;
    public int addPointMoleRate;
    public int doublePointMoleRate;
    public int reducePointMoleRate;
    public int addTimeMoleRate;
    public int addPoint;
    public int doublePoint;
    public int reducePoint;
    public int addTime;

    public void InitMolesType()
    {
        throw new NotImplementedException("Whack-a-mole event");
    }
}
