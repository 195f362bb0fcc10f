/*
 * Polls a local HTTP endpoint and prints its replies: Start and each Update frame call GET, which
 * begins a request and a coroutine that waits for it, then prints the body or logs the error.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class apitest : MonoBehaviour {
    string results;
    void Start(){
        print( GET("http://localhost:5001/touches") );
    }

    public WWW GET(string url)
     {
         WWW www = new WWW(url);
         StartCoroutine(WaitForRequest(www));
         
         return www;
     }
    void Update(){
        print( GET("http://localhost:5001/touches") );
    }

    private IEnumerator WaitForRequest(WWW www)
    {
          yield return www;
          // check for errors
          if (www.error == null)
          {
              results = www.text;
              print(results);
          } else {
              Debug.Log(www.error);
          }    
    }
}
