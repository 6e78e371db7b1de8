/*
 * Animates a dissolve on one material. Dissolve restarts the amount at 0, then each Update adds
 * the frame time, capped at 1, and writes it to "_DissolveAmount". Disable stops the animation and
 * writes 0 back.
 */
using UnityEngine;

public class ModelDissolve : MonoBehaviour
{
    public Material DissolveMaterial;
    public float DissolveAmount;
    private bool isDissolving;

    void Update()
    {
        if (isDissolving)
        {
            DissolveAmount = System.Math.Min(DissolveAmount + Time.deltaTime, 1);
            DissolveMaterial.SetFloat("_DissolveAmount", DissolveAmount);
        }
    }

    public void Dissolve()
    {
        DissolveAmount = 0;
        isDissolving = true;
    }

    public void Disable()
    {
        isDissolving = false;
        DissolveAmount = 0;
        DissolveMaterial.SetFloat("_DissolveAmount", DissolveAmount);
    }
}
