using UnityEngine;

/// <summary>
/// The static field is shared by every instance and keeps its value until it is set again.
/// </summary>
public class StudyInstantite : MonoBehaviour {
	/// <summary>
	/// 是哪种颜色 
	/// </summary>
	public static bool color;
}
