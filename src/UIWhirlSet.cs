/*
 * Switches the app between landscape and portrait. It sets Unity's screen orientation and
 * autorotation flags, saves the choice under the PlayerPrefs key "Screen" (1 for landscape, 2 for
 * portrait) and shows the matching UI root. OnEnable restores the saved choice each time the
 * component is enabled. EnsureRoots must run before either root is toggled, and both public
 * setters call it first. SetLandscapeMode and ApplyLandscapeMode do the same steps.
 */
using UnityEngine;

public class UIWhirlSet : MonoBehaviour
{
    [SerializeField]
    GameObject m_HorizontalGo;
    [SerializeField]
    GameObject m_VerticalGo;

    /// <summary>
    /// Filled in OnEnable with the first Camera found in the scene.
    /// </summary>
    Camera cam;

    /// <summary>
    /// True locks the screen to landscape with either side allowed; false locks it to portrait,
    /// either way up.
    /// </summary>
    public void SetLandscapeMode(bool isHorizontal){
        EnsureRoots();
        if(isHorizontal){
            Screen.orientation = UnityEngine.ScreenOrientation.LandscapeLeft;
            Screen.autorotateToPortrait = false;                      
            Screen.autorotateToPortraitUpsideDown = false;           
            Screen.autorotateToLandscapeLeft = true;                    
            Screen.autorotateToLandscapeRight = true;
            // 1 marks landscape, and OnEnable reads this back on the next enable.
            PlayerPrefs.SetInt("Screen",1);
        }else{
            Screen.orientation = UnityEngine.ScreenOrientation.Portrait;
            Screen.autorotateToPortrait = true;                      
            Screen.autorotateToPortraitUpsideDown = true;           
            Screen.autorotateToLandscapeLeft = false;                    
            Screen.autorotateToLandscapeRight = false;
            PlayerPrefs.SetInt("Screen",2);
       }
        // Exactly one root is left active, so the roots must already be resolved by EnsureRoots.
        m_HorizontalGo.SetActive(isHorizontal);
        m_VerticalGo.SetActive(!isHorizontal);
    }
    private void Update()
    {
        
    }

    private void OnEnable()
    {
        cam = GameObject.FindObjectOfType<Camera>();
        // GetInt returns 0 for a missing key, so a first run goes to landscape. Only a stored 2
        // gives portrait.
        if(PlayerPrefs.GetInt("Screen") == 2){
            SetLandscapeMode(false);
        }else{
            SetLandscapeMode(true);
        }
    }
    /// <summary>
    /// Fills only the roots not assigned in the Inspector. If a child named Canvas_H exists, the
    /// roots come from Canvas_H and Canvas_H (1); otherwise from CanvasH and CanvasV.
    /// </summary>
    void EnsureRoots() {
        if (transform.Find("Canvas_H") == null)
        {
            if (m_HorizontalGo == null)
                m_HorizontalGo = transform.Find("CanvasH/Root_H").gameObject;
            if (m_VerticalGo == null)
                m_VerticalGo = transform.Find("CanvasV/Root_V").gameObject;

        }
        else
        {
            if (m_HorizontalGo == null)
                m_HorizontalGo = transform.Find("Canvas_H/Root_H").gameObject;
            if (m_VerticalGo == null)
                m_VerticalGo = transform.Find("Canvas_H (1)/Root_V").gameObject;
        }
    }

    void Start()
    {
    }

    /// <summary>
    /// Same steps and stored values as SetLandscapeMode, with isRotate true meaning landscape.
    /// </summary>
    public void ApplyLandscapeMode(bool isRotate)
    {
        EnsureRoots();
        if (isRotate)
        {
            Screen.orientation = UnityEngine.ScreenOrientation.LandscapeLeft;
            Screen.autorotateToPortrait = false;                      
            Screen.autorotateToPortraitUpsideDown = false;           
            Screen.autorotateToLandscapeLeft = true;                    
            Screen.autorotateToLandscapeRight = true;
            PlayerPrefs.SetInt("Screen",1);
        }
        else
        {
            Screen.orientation = UnityEngine.ScreenOrientation.Portrait;
            Screen.autorotateToPortrait = true;                      
            Screen.autorotateToPortraitUpsideDown = true;           
            Screen.autorotateToLandscapeLeft = false;                    
            Screen.autorotateToLandscapeRight = false;
            PlayerPrefs.SetInt("Screen",2);
        }

        m_HorizontalGo.SetActive(isRotate);
        m_VerticalGo.SetActive(!isRotate);
    }

}
