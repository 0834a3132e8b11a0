/*
 * Makes the parent UILabel flash when a collider tagged "Stone" enters this trigger. The label
 * takes a highlight colour and grows to 1.2 scale. A quarter second later the stone is destroyed
 * and the label returns to its normal colour and scale 1.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class isEatStoneTrigger : MonoBehaviour
{

    void Start()
    {

    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject != null)
        {
            if (other.tag == "Stone")
            {
                transform.parent.GetComponent<UILabel>().color = new Color(177.0f / 255, 117.0f / 255, 75.0f / 255, 1);
                transform.parent.localScale = new Vector3(1.2f, 1.2f, 1.2f);
                StartCoroutine(DelayReset(other.gameObject));
            }
        }
    }
    /// <summary>
    /// Runs 0.25 seconds after it starts, so the highlight lasts about that long before the label
    /// is reset.
    /// </summary>
    private IEnumerator DelayReset(GameObject obj)
    {
        yield return new WaitForSeconds(0.25f);
        if (obj.gameObject != null)
            GameObject.Destroy(obj.gameObject);
        transform.parent.GetComponent<UILabel>().color = new Color(69.0f / 255, 80.0f / 255, 60.0f / 255, 1);
        transform.parent.localScale = new Vector3(1f, 1f, 1f);
    }

    /// <summary>
    /// While a stone stays inside, each physics step starts another reset coroutine without
    /// re-applying the highlight, so several resets can be queued for one stone.
    /// </summary>
    void OnTriggerStay(Collider other)
    {
        if (other.gameObject != null)
        {
            if (other.tag == "Stone")
                StartCoroutine(DelayReset(other.gameObject));
        }
    }
}
