/*
 * MonoBehaviour whose constructor, Start, Update and Main all do nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class pierkasti : MonoBehaviour
{
    public pierkasti()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
