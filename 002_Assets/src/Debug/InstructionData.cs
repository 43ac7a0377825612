using UnityEngine;
using System.Collections;


/// <summary>
/// Carries an instruction name, a time and an untyped list of values to behaviours.
/// </summary>
public class InstructionData
{
		//过渡动画的时间
		public float Time;
		public string InstructionName;
		public ArrayList datas = new ArrayList ();
}
