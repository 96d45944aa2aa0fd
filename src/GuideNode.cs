/// <summary>
/// The guide over the first level; a tap on it closes it.
/// </summary>
public class GuideNode : Node
{
    void Awake()
    {
        UIEventListener.Get(gameObject).onClick = Close;
    }
}
