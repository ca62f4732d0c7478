/*
 * Gives a MonoBehaviour type a static Instance, found in the scene on first use and cached.
 */
using UnityEngine;

// MonobehaviorなClassに Singletonの機能を追加する
public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
	// インスタンス格納用
	protected static T instance;
	
	// インスタンス取得用プロパティ
	public static T Instance
	{
		get
		{
			if (instance == null)
			{
				// シーン上にあるオブジェクトのType一致するオブジェクトを探してくる
				instance = FindObjectOfType(typeof(T)) as T;
				
				// 見つからなかった時はエラーを出す
				if (instance == null)
				{
					Debug.Log(("Nothing" + typeof(T).ToString()));
					// A miss caches nothing, so each later access searches again.
					return null;
				}
			}
			
			return instance;
		}
	}
}
