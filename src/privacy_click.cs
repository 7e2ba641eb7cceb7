/*
 * Opens a privacy policy web page through Application.OpenURL whenever this component's OnClick
 * method runs.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;


public class privacy_click : MonoBehaviour
{
 
   
   
    void OnClick()
    {

        Application.OpenURL("http://www.appmaker.example/privacy-policy.php");
    }
}
