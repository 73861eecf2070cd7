/*
 * Component holding two float speeds and a string, with no behavior.
 */
using UnityEngine;

public class UVAnimation : MonoBehaviour 
{
    public float uSpeed;
    public float vSpeed;

    public string property;
}
