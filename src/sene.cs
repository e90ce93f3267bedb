using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class sene : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        StartCoroutine(LoadNextScene());
    }

    // Update is called once per frame
    void Update()
    {

    }
    IEnumerator LoadNextScene()
    {
        // Waits one second of scaled time, then loads the scene at build index 1.
        yield return new WaitForSeconds(1);        
        Application.LoadLevel(1);
    }
}
