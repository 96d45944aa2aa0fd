/*
 * On Awake it becomes the shared Instance, picks a language code, adds the AudioManager and makes
 * the menu bar. On Start it starts the music and shows the select screen. Each frame it advances
 * SetTimeout. OpenSelect and OpenLevel both go through CloseLevel first, so timeouts queued by the
 * old level are dropped before anything new appears.
 */
using UnityEngine;

/// <summary>
/// Made by the first scene: holds the input lock and the language, runs the timeouts, and opens the
/// select screen and the levels.
/// </summary>
public class GameController : MonoBehaviour
{
    public static GameController Instance;
    /// <summary>
    /// False blocks taps, toggles and drags.
    /// </summary>
    public bool isInput = true;
    public string gameLanguage;
    LevelFrame curLevel;
    public LevelFrame CurLevel { get { return curLevel; } }

    void Awake()
    {
        // This must come before the menu bar is made, because MenuFrame.Awake reads
        // GameController.Instance.
        Instance = this;
        switch (Application.systemLanguage)
        {
            case SystemLanguage.ChineseSimplified:
                gameLanguage = "ch";
                break;
            case SystemLanguage.Japanese:
                gameLanguage = "jp";
                break;
            case SystemLanguage.Korean:
                gameLanguage = "ok";
                break;
            // Any other language gives "en", which LTLocalization also uses as its fallback
            // column.
            default:
                gameLanguage = "en";
                break;
        }
        // Added before Start, so AudioManager.Instance exists when PlayMusic runs.
        gameObject.AddComponent<AudioManager>();
        Instantiate(Resources.Load<GameObject>(UtilPath.menuFrame));
    }

    void Start()
    {
        AudioManager.Instance.PlayMusic(AudioSoundType.bgm);
        OpenSelect();
    }

    void Update()
    {
        SetTimeout.Update(Time.deltaTime);
    }

    public void OpenSelect()
    {
        CloseLevel();
        // The bar is hidden on the select screen. OpenLevel shows it again through MenuFrame.Open.
        MenuFrame.Instance.gameObject.SetActive(false);
        NodeManager.OpenNode<SelectNode>();
    }

    public void OpenLevel(int id)
    {
        CloseLevel();
        NodeManager.CloseAll();
        // Id 3, for example, loads "Level/Lv_3".
        curLevel = Instantiate(Resources.Load<GameObject>(UtilPath.level + id)).GetComponent<LevelFrame>();
        // Set before Open, because OverFrame and the hint button read levelNum.
        curLevel.levelNum = id;
        MenuFrame.Instance.Open();
        curLevel.Open();
    }

    void CloseLevel()
    {
        // This also drops pending goods landings and delayed result screens.
        SetTimeout.Clear();
        if (curLevel != null)
        {
            Destroy(curLevel.gameObject);
        }
    }
}
