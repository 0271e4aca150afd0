using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class CS_GetUserName : MonoBehaviour
{
    public Text Username_field;
    
    /// <summary>
    /// Static so CS_HighScoreChecker can read the typed name without a reference to this component.
    /// </summary>
    public static string userID = "";

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Copied every frame so userID always matches the field's current text.
        userID = Username_field.text.ToString();  
    }
}
