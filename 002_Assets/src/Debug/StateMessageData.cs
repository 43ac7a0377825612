using UnityEngine;
using System.Collections;

/// <summary>
/// A named message with an untyped payload, which State forwards to each behaviour.
/// </summary>
public class StateMessageData
{
		public string Name;
		public ArrayList datas = new ArrayList ();
}
