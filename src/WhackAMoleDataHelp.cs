using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The game's numbers as the test panel edits them, and the mole kinds they make.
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

    /// <summary>
    /// A hundred draws: each kind as many times as its rate, normal moles for the rest.
    /// </summary>
    public List<MoleType> molesType = new List<MoleType>();

    public void InitMolesType()
    {
        molesType.Clear();
        Add(MoleType.AddPoint, addPointMoleRate);
        Add(MoleType.DoublePoint, doublePointMoleRate);
        Add(MoleType.ReducePoint, reducePointMoleRate);
        Add(MoleType.AddTime, addTimeMoleRate);
        Add(MoleType.Normal, 100 - molesType.Count);
    }

    private void Add(MoleType type, int count)
    {
        for (int i = 0; i < count; i++)
        {
            molesType.Add(type);
        }
    }
}
