/*
 * Loads the build scene whose index is stored in at when Volver is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class volver : MonoBehaviour
{
	public int at;
	public  void  Volver () 
    {
	    SceneManager.LoadScene (at);
    }
}
