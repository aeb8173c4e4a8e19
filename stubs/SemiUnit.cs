// Stand-in for the traffic-light package: a light's State (2 is red); it does not cycle by itself.
using UnityEngine;

public class SemiUnit : MonoBehaviour
{
	public int State;
}
