/*
 * Clears SoundInit.AudioBegin and destroys the GamePlayM object if one exists when this object
 * awakes; Start and Update do nothing.
 */
using System;
using UnityEngine;

public class Audio : MonoBehaviour
{
    private void Awake()
    {
        GameObject gameObject = GameObject.Find("GamePlayM");
        if (gameObject)
        {
            SoundInit.AudioBegin = false;
            UnityEngine.Object.Destroy(gameObject);
        }
    }
    private void Start()
    {
    }
    private void Update()
    {
    }
}
