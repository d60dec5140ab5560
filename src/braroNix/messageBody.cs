/*
 * Holds one message body with its type and encoding as free strings, and applies no decoding when
 * a value is set or read.
 */
namespace braroNix
{
  public class messageBody
  {
    private string _messagetype;
    private string _messageBody;
    private string _encoding;

    public string messagetype
    {
      get
      {
        return this._messagetype;
      }
      set
      {
        this._messagetype = value;
      }
    }

    public string MessageBody
    {
      get
      {
        return this._messageBody;
      }
      set
      {
        this._messageBody = value;
      }
    }

    /// <summary>
    /// Only stored here; the body text is never converted according to it.
    /// </summary>
    public string encoding
    {
      get
      {
        return this._encoding;
      }
      set
      {
        this._encoding = value;
      }
    }

    public messageBody()
    {
      U0OWgB12C7HMsAjygF.nZbKPWiYFxaBWeJP7g.dDWjo9yzRQIxm();
    }
  }
}
