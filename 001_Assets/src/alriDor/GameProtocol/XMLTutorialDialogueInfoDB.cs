/// <summary>
/// Plain data rows for tutorial dialogue lines and for an actor's spoken dialogue text.
/// </summary>
public class TutorialDialogueInfo
{
    public int ChapterId;
    public int DialogueId;
    public int ActorType;
    public int ActorDirection;
    public uint StringId;
}

public class ActorDialogueInfo
{
    public int ActorType;
    public int ActorDirection;
    public string Dialogue;
}
