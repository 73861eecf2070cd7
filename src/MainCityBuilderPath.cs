/*
 * Serializable path data: an ID, a behaviour type code, and the GameObjects that mark its points.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class MainCityBuilderPath
{
    public string PathID;

    public int BehaveType;

    public List<GameObject> Positions;
}
