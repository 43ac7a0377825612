/*
 * Declares an empty helper class with no members.
 */
using UnityEngine;

public class EffectHelper
{
}
