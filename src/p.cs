/*
 * Animates this object's material by cycling through texture1, texture2 and texture3, switching
 * every 0.1 seconds, in a coroutine started once in Start.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class p : MonoBehaviour
{
    public Texture2D texture1;
    public Texture2D texture2;
    public Texture2D texture3;
    public Texture2D texture4;
    public Texture2D texture5;
    public Texture2D texture6;
    public Texture2D texture7;
    public Texture2D texture8;
    public Texture2D texture9;
    public Texture2D texture10;
    public bool change;

    public p() => this.change = true;

    public virtual void Start() => this.StartCoroutine(this.changeTexture());

    public virtual void Update()
    {
    }

    public virtual IEnumerator changeTexture()
    {
        // change is only checked after texture3 has been shown, so clearing it stops the animation
        // at the end of the current cycle.
        while (this.change)
        {
            yield return new WaitForSeconds(0.1f);
            Color color = this.GetComponent<Renderer>().material.color;
            // Alpha is forced back to 1 at the start of every cycle, overriding any fade applied
            // to the material color.
            color.a = 1f;
            this.GetComponent<Renderer>().material.color = color;
            this.GetComponent<Renderer>().material.mainTexture = this.texture1;
            yield return new WaitForSeconds(0.1f);
            this.GetComponent<Renderer>().material.mainTexture = this.texture2;
            yield return new WaitForSeconds(0.1f);
            this.GetComponent<Renderer>().material.mainTexture = this.texture3;
        }
    }

    public virtual void Main()
    {
    }
}
