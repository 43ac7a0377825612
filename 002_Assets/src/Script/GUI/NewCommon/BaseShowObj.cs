using UnityEngine;

/// <summary>
/// used for SetUpDogDisplay
/// </summary>
public class BaseShowObj : MonoBehaviour
{
}
