using UnityEngine;

public class MyProp : MonoBehaviour {

    UIButton use;
	// Use this for initialization
	void Start () {
        // Needs a child named "use" that carries a UIButton; the click is only wired if it is
        // found.
        use = transform.Find("use").GetComponent<UIButton>();
        EventDelegate.Add(use.onClick, useOnclick);
	}
	
	// Update is called once per frame
	void Update () {
	    
	}

    void useOnclick()
    {
        // One-time use: hiding the button stops further clicks, and the "already_use" child is
        // shown in its place.
        use.gameObject.SetActive(false);
        transform.Find("already_use").active = true;
    }
}
