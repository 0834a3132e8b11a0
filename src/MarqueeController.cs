using UnityEngine;
using strange.extensions.mediation.impl;
using UnityEngine.UI;
using RenviNor;

public class MarqueeController : MonoBehaviour
{
}
