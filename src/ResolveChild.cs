/*
 * Gathers the ModelDissolve components under this object and passes Disable or Dissolve calls to
 * all of them. At start, only the first one is left active.
 */
using System.Collections.Generic;
using UnityEngine;

public class ResolveChild : MonoBehaviour
{
    private List<ModelDissolve> DList = new List<ModelDissolve>();

    void Start()
    {
        // By default this finds only components on active objects, and at least one must exist or
        // DList[0] throws.
        DList.AddRange(GetComponentsInChildren<ModelDissolve>());
        foreach(ModelDissolve d in DList)
        {
            d.gameObject.SetActive(false);
            d.Disable();
        }
        // Reactivates just the first model after every model was hidden.
        DList[0].gameObject.SetActive(true);
        DList[0].Disable();
    }

    void Update()
    {
        
    }

    public void Disable()
    {
        
        foreach (ModelDissolve d in DList)
        {
            d.Disable();
        }
        
    }

    public void Enable()
    {
        // Enable forwards to each child's Dissolve.
        foreach (ModelDissolve d in DList)
        {
            d.Dissolve();
        }
    }

}
