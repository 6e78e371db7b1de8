/*
 * Advances HintManager's hint each time an object tagged "Player" enters this trigger.
 */
using UnityEngine;

public class NextHint : MonoBehaviour
{
    private void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.tag == "Player")
        {
            HintManager.instence.AddTextData();
        }
    }
}
