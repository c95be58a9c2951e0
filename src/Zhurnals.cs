/*
 * Steps a player through a sequence of five page objects, one handler call per step. Each LapaN
 * hides the page it is named after, plays the shared audio source, and shows the next page. Lapa5
 * ends the sequence by hiding the zhurnals object and showing CollectPages. Nothing here tracks
 * which page is showing, so the handlers must be called in order 1 to 5; an out-of-order call
 * still hides and shows its own fixed pair.
 */
using System;
using UnityEngine;

[Serializable]
public class Zhurnals : MonoBehaviour
{
    public GameObject lapa1;
    public GameObject lapa2;
    public GameObject lapa3;
    public GameObject lapa4;
    public GameObject lapa5;
    public GameObject zhurnals;
    public GameObject CollectPages;
    public AudioSource SavaksanasSkanja;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void Lapa1()
    {
        this.lapa1.gameObject.SetActive(false);
        // GetComponent runs on the AudioSource's own GameObject, so the AudioSource played is the
        // first one found on that object.
        this.SavaksanasSkanja.GetComponent<AudioSource>().Play();
        this.lapa2.gameObject.SetActive(true);
    }

    public virtual void Lapa2()
    {
        this.lapa2.gameObject.SetActive(false);
        this.SavaksanasSkanja.GetComponent<AudioSource>().Play();
        this.lapa3.gameObject.SetActive(true);
    }

    public virtual void Lapa3()
    {
        this.lapa3.gameObject.SetActive(false);
        this.SavaksanasSkanja.GetComponent<AudioSource>().Play();
        this.lapa4.gameObject.SetActive(true);
    }

    public virtual void Lapa4()
    {
        this.lapa4.gameObject.SetActive(false);
        this.SavaksanasSkanja.GetComponent<AudioSource>().Play();
        this.lapa5.gameObject.SetActive(true);
    }

    public virtual void Lapa5()
    {
        // Unlike the earlier steps, lapa5 itself is not deactivated here; the zhurnals object is
        // turned off instead.
        this.zhurnals.gameObject.SetActive(false);
        this.SavaksanasSkanja.GetComponent<AudioSource>().Play();
        this.CollectPages.gameObject.SetActive(true);
    }

    public virtual void Main()
    {
    }
}
