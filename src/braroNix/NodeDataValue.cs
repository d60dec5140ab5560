/*
 * Holds one key, value and type, which getFieldValue reads when matching nodes.
 */
namespace braroNix
{
  public class NodeDataValue
  {
    public string Key;
    public string Value;
    public string type;

    public NodeDataValue()
    {
      U0OWgB12C7HMsAjygF.nZbKPWiYFxaBWeJP7g.dDWjo9yzRQIxm();
    }
  }
}
