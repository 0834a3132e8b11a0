/*
 * On Escape release, hands the key to the first non-empty of notifications, UI, then scenes, so
 * one layer handles each press.
 */
using UnityEngine;

public class InputManager : MonoBehaviour
{
	private void Update()
	{
		if (Input.GetKeyUp(KeyCode.Escape))
		{
			if (!NotificationManager.Instance.IsEmpty)
			{
				NotificationManager.Instance.OnEscapeKeyUp();
			}
			else if (!SingletonBase<UIManager>.instance.IsEmpty)
			{
				SingletonBase<UIManager>.instance.OnEscapeKeyUp();
			}
			else if (!SceneManager.Instance.IsEmpty)
			{
				SceneManager.Instance.OnEscapeKeyUp();
			}
		}
	}
}
