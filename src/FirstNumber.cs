/*
 * An empty MonoBehaviour: it adds no data or behaviour to its object.
 */
using UnityEngine;

public class FirstNumber : MonoBehaviour
{
}
