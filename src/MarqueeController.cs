/*
 * Declares a MonoBehaviour with no members of its own.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using RenviNor;

public class MarqueeController : MonoBehaviour
{
}
