/*
 * An empty type: its constructor only makes the shared static call.
 */
namespace braroNix
{
  public class AttachmentRef
  {
    public AttachmentRef()
    {
      U0OWgB12C7HMsAjygF.nZbKPWiYFxaBWeJP7g.dDWjo9yzRQIxm();
    }
  }
}
