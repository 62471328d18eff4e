/*
 * Plain holder for a character's explain ID, name, description and resource name, with a text form
 * for logging.
 */
using System.Text;
using UnityEngine;

public class CharacterExplainInfo
{
    public uint ExplainID = 0;
    public string Name = "";
    public string Description = "";
    public string ResourceName;

    public CharacterExplainInfo(uint _explainID, string _name = "", string _desc = "", string _resName = "")
    {
        this.ExplainID = _explainID;
        this.Name = _name;
        this.Description = _desc;
        this.ResourceName = _resName;
    }

    /// <summary>
    /// Produces text like [&lt;CharacterExplainInfo(3)&gt; NameStringID(a) DescriptionStringID(b)
    /// ResourceName(c)]; a null Name or Description throws when ToString is called on it, while a
    /// null ResourceName appends nothing.
    /// </summary>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("[<CharacterExplainInfo(");
        sb.Append(this.ExplainID.ToString());
        sb.Append(")> NameStringID(");
        sb.Append(this.Name.ToString());
        sb.Append(") DescriptionStringID(");

        sb.Append(this.Description.ToString());
        sb.Append(") ResourceName(");
        sb.Append(this.ResourceName);
        sb.Append(")]");

        return sb.ToString();
    }
}
