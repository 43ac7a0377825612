/*
 * Lazily creates one shared T with new() on the first read of S and returns that same object
 * afterwards.
 */
using UnityEngine;

/// <summary>
/// 单例基类
/// </summary>
public class Singleton<T> where T : class,new()
{
	private static T _Object = null;
	public static T S
	{
		get
		{
			if(_Object == null){
				_Object = new T();
			}
			return _Object;
		}
	}
}
