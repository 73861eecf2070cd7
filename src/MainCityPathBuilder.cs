/*
 * Component that holds one MainCityBuilderPath and is marked to run in edit mode.
 */
using UnityEngine;

[ExecuteInEditMode]
public class MainCityPathBuilder : MonoBehaviour
{
    public MainCityBuilderPath Path;
}
