using UnityEngine;

public class DontDestroy : MonoBehaviour {


    /// <summary>
    /// Keeps this object across scene loads.
    /// </summary>
    void Awake()
    {
        DontDestroyOnLoad(gameObject);
    }

	// Update is called once per frame
	void Update () {
        // The scale is set again every frame, overriding any other change to it.
        transform.localScale = new Vector3(0.001760563f, 0.001760563f, 0.001760563f);
    }
}
